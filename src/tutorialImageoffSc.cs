using UnityEngine;

public class tutorialImageoffSc : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Hides this tutorial image three seconds after it starts.
        Invoke("Off", 3f);
    }

    void Off()
    {
        this.gameObject.SetActive(false);
    }

    
}
