// Stand-in for Standard Assets' third-person character, which walks the player in Unity: here it
// keeps only the dish flag that the game's scripts set, and the host moves the player.
using UnityEngine;

namespace UnityStandardAssets.Characters.ThirdPerson
{
    public class ThirdPersonCharacter : MonoBehaviour
    {
        public static bool Dishtake;
    }
}
