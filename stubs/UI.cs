// Stand-in for Unity's UI (UnityEngine.UI): the fill image and the text label that the game sets.
using System;

namespace UnityEngine.UI
{
    public class Image : Component
    {
        float fill = 1;

        public float fillAmount
        {
            get => fill;
            set => fill = Math.Clamp(value, 0, 1);
        }
    }

    public class Text : Component
    {
        public string text = "";
    }
}
