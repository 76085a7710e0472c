using UnityEngine;

public class orderId : MonoBehaviour
{
    public string order_Id;

    // Start is called before the first frame update
    void Start()
    {
        // The order id is always the object's name, whatever the inspector held.
        order_Id = gameObject.name;
    }
}
