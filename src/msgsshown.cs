using UnityEngine;
using UnityEngine.UI;

public class msgsshown : MonoBehaviour
{
    public GameObject msgPanel;
    public string msg;
    public Text msgshowm;
    // Start is called before the first frame update
    void Start()
    {
         // Concatenating with an empty string shows a null msg as empty text.
         msgshowm.text = string.Empty + msg;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Off()
    {
        msgPanel.SetActive(false);
    }
}
