// Stand-in for Unity's UI package: the text and slider components the scripts read and write.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Slider : Behaviour
    {
        public float value;
    }
}
