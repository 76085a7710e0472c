using UnityEngine;

public class tableColli : MonoBehaviour
{
    public static int order;
    public int index;

    /// <summary>
    /// Remembers which table took the order, so rayCastRope switches that table back on.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            order = index;
        }
    }
}
