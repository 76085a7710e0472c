/*
 * Turns the assigned cubeList object on in Awake when this component loads.
 */
using UnityEngine;

public class cubeScOn : MonoBehaviour
{
    public GameObject cubeList;

    private void Awake()
    {
        cubeList.SetActive(true);
    }
}
