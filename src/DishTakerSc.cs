/*
 * Sets the static ThirdPersonCharacter.Dishtake flag whenever an object tagged Player enters this
 * trigger.
 */
using UnityStandardAssets.Characters.ThirdPerson;
using UnityEngine;

public class DishTakerSc : MonoBehaviour
{
    public static bool dishChek = false;
    private void OnTriggerEnter(Collider other)
    {
        if(other.tag == "Player")
        {
            ThirdPersonCharacter.Dishtake = true;
        }
    }
}
