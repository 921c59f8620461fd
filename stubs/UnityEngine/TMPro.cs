// A stand-in for Unity's TextMesh Pro, part of the host that can't be had here: text and input fields.
using UnityEngine;
using UnityEngine.EventSystems;

namespace TMPro
{
    public class TMP_Text : UIBehaviour
    {
        public string text { get; set; }
        public Color color { get; set; } = Color.white;
    }

    /// <summary>
    /// One field at a time has the focus and receives the keys typed.
    /// </summary>
    public class TMP_InputField : UIBehaviour
    {
        internal static TMP_InputField focused;
        string value = "";

        public string text { get => value; set => this.value = value ?? ""; }
        public int caretPosition { get; set; }
        public bool isFocused => focused == this;

        public void Select() => focused = this;
        public void ActivateInputField() => focused = this;
    }
}
