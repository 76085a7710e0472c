using UnityEngine;

public class camerImage : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Holding the pointer down enables the rope raycast, and releasing it disables it again.
    /// </summary>
    public void OnpointerDown()
    {
        rayCastRope.raycastChk=true;
    }

    public void OnPointerUp()
    {
        rayCastRope.raycastChk = false;
    }


}
