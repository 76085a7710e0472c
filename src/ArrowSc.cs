using UnityEngine;

public class ArrowSc : MonoBehaviour
{
    public GameObject[] tables;
    public GameObject target;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // With no target set, every active table is checked and the last active one in array order
        // wins; the search stops once a target is set.
        if (!target )
            for (int i = 0; i < tables.Length; i++)
            {
                
                if(tables[i].activeInHierarchy )
                {
                    target = tables[i];
                }
            }
        // Only aim once a target exists; an empty or all-inactive table list leaves the arrow
        // where it is.
        if (target)
        transform.LookAt(target.transform);
    }
}
