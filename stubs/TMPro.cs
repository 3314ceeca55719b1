// Stand-in for TextMesh Pro: text goes to standard output when it changes.
using System;

namespace UnityEngine.UI
{
    public class MaskableGraphic : Behaviour { }
}

namespace TMPro
{
    public class TMP_Text : UnityEngine.UI.MaskableGraphic
    {
        public string text { get; set { if (value != field) Console.WriteLine(field = value); } }
    }

    public class TMP_InputField : TMP_Text
    {
        public bool focused;
        /// <summary>
        /// Focus is immediate here; TextMesh Pro applies it only on the next update.
        /// </summary>
        public void ActivateInputField() => focused = true;
        public void DeactivateInputField() => focused = false;
    }
}
