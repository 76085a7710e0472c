/*
 * Shows tutorial hint objects one after another once the player enters this trigger. Each step
 * schedules the next by Invoke with its method name, so renaming a step breaks the chain.
 */
using UnityEngine;

public class tutorialImageOnSc : MonoBehaviour
{
    public GameObject burgerHand;
    public GameObject burgerReadyhand;
    public GameObject kababH;
    public GameObject KababReadyH;
    public GameObject friesH;
    public GameObject friesReadyH;
    public GameObject juiceH;
    public GameObject saladHand;
    public GameObject glassHand;

    

    // Start is called before the first frame update
    void Start()
    {
        
    }


    private void OnTriggerEnter(Collider other)
    {
        if(other.tag == "Player")
        {
            burgerHand.SetActive(true);
            // Disabling the collider means the sequence starts only once.
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            // Timeline from entry: burgerHand at 0 s, friesH at 3, juiceH at 6, kababH at 9,
            // saladHand at 12, friesH again at 15, glassHand at 17 with friesH off, KababReadyH at
            // 18 with juiceH off, burgerReadyhand at 20, friesReadyH at 22.
            Invoke("frieH", 3f);
        }
    }

    void frieH()
    {
        friesH.SetActive(true);
        Invoke("Juice", 3f);
    }

    void Juice()
    {
        juiceH.SetActive(true);
        Invoke("KababR", 3f);
    }
    void KababR()
    {
        kababH.SetActive(true);
        Invoke("saladH", 3f);
    }
    void saladH()
    {
        saladHand.SetActive(true);
        Invoke("frieHReady", 3f);
    }
    void frieHReady()
    {
        friesH.SetActive(true);
        Invoke("JuiceReady", 2f);
    }
    void JuiceReady()
    {
        glassHand.SetActive(true);
        friesH.SetActive(false);
        Invoke("KababKReady", 1f);
    }
    void KababKReady()
    {
        juiceH.SetActive(false);
        KababReadyH.SetActive(true);
        Invoke("burgerReady", 2f);
    }

    void burgerReady()
    {
        burgerReadyhand.SetActive(true);
        Invoke("FriesDone", 2f);
    }

    void FriesDone()
    {
        friesReadyH.SetActive(true);
    }

} 
