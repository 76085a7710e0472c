/*
 * When the player enters, a fade covers the switch to the cooking view: the cooking camera, table,
 * wall and ray image turn on, and the player, its camera, controller and the kitchen interior turn
 * off.
 */
using UnityEngine.UI;
using UnityEngine;

public class stoveCollider : MonoBehaviour
{
    public Image fadeImage;
    public GameObject KitchenInterior , Wall, CookingTable , playerCam, CookingCam ,playerController , player , RayImage;

    private void OnTriggerEnter(Collider other)
    {
        if(other.tag == "Player")
        {
            fadeImage.gameObject.SetActive(true);
            CookingCam.SetActive(true);
            player.SetActive(false);
            CookingTable.SetActive(true);
            Wall.SetActive(true);
            RayImage.SetActive(true);
            playerCam.SetActive(false);
            KitchenInterior.SetActive(false);
            playerController.SetActive(false);
            Invoke("fadeOff", 1.1f);
        }
    }

    void fadeOff()
    {
        fadeImage.gameObject.SetActive(false);
        // Deactivating this object afterwards keeps the switch from running again.
        this.gameObject.SetActive(false);
    }
}
