/*
 * Plays one-shot sound effects for the cooking steps and the food-ready cue on the AudioSource
 * attached to this GameObject, and other scripts reach it through the static instance.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{

    public AudioClip rKabaS;
    public AudioClip lKabaS;
    public AudioClip FriesS;
    public AudioClip JuicerS;
    public AudioClip foodReadyS;


    public static AudioManager instance;
    // Start is called before the first frame update
    void Start()
    {
        // instance is set in Start rather than Awake, so calls made through instance before this
        // Start runs find no object.
        instance = this;
    }


    public void rKabaSound()
    {
        GetComponent<AudioSource>().PlayOneShot(rKabaS);
    }

    public void lKabaSound()
    {
        GetComponent<AudioSource>().PlayOneShot(lKabaS);
    }
    public void FriesSound()
    {
        GetComponent<AudioSource>().PlayOneShot(FriesS);
    }

    public void JuicerSound()
    {
        GetComponent<AudioSource>().PlayOneShot(JuicerS);
    }

    public void FoodReadySound()
    {
        GetComponent<AudioSource>().PlayOneShot(foodReadyS);
    }


    public void stopSound()
    {
        GetComponent<AudioSource>().Stop();
    }
}
