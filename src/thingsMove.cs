using DG.Tweening;
using UnityEngine;

public class thingsMove : MonoBehaviour
{
    public Vector3 endValue;
    // Start is called before the first frame update
    void Start()
    {
        // Jumps to endValue with height 5, one jump over one second, without snapping to whole
        // values.
        transform.DOJump(endValue, 5f, 1, 1f,false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
