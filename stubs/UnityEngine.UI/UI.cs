// Stand-in for Unity's UI package (UnityEngine.UI): an image and a text that keep what the scripts
// set, and draw nothing.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Color color = Color.white;
        public float fillAmount = 1;
    }

    public class Text : Behaviour
    {
        public string text = "";
    }
}
