using UnityEngine;

public class JoysticArrowOn : MonoBehaviour
{
    public GameObject arrow;
    public GameObject hand;
    // Start is called before the first frame update
    void Start()
    {
        arrow.SetActive(true);
        hand.SetActive(true);
        // Hint arrow and hand show only for the first five seconds.
        Invoke("Off",5f);
    }

    void Off()
    {
        arrow.SetActive(false);
        hand.SetActive(false);
    }

}
