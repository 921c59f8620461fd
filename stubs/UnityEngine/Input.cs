// A stand-in for Unity, the host that can't be had here: the keyboard, and a host's key presses.
using System.Collections.Generic;
using TMPro;

namespace UnityEngine
{
    /// <summary>
    /// A printable key's value is its character (letters in lower case).
    /// </summary>
    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27,
        Space = 32, Exclaim, DoubleQuote, Hash, Dollar, Percent, Ampersand, Quote, LeftParen, RightParen, Asterisk, Plus,
        Comma, Minus, Period, Slash, Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        Colon, Semicolon, Less, Equals, Greater, Question, At,
        LeftBracket = 91, Backslash, RightBracket, Caret, Underscore, BackQuote,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        LeftCurlyBracket, Pipe, RightCurlyBracket, Tilde,
        RightArrow = 275, LeftArrow = 276, CapsLock = 301, RightShift = 303, LeftShift = 304
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        public static Vector3 mousePosition;

        public static bool anyKeyDown => pressed.Count > 0;
        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
        public static bool GetKey(KeyCode key) => pressed.Contains(key);

        /// <summary>
        /// The host presses keys, held together for the next frame.
        /// </summary>
        public static void Press(params KeyCode[] keys) => pressed.UnionWith(keys);

        /// <summary>
        /// Before the frame's scripts run, the focused field receives what the keys type, at its caret.
        /// </summary>
        internal static void Type()
        {
            var field = TMP_InputField.focused;
            if (field == null || !field.gameObject.activeInHierarchy)
            {
                return;
            }
            int caret = System.Math.Clamp(field.caretPosition, 0, field.text.Length);
            foreach (var key in pressed)
            {
                if (key == KeyCode.Backspace && caret > 0)
                {
                    field.text = field.text.Remove(--caret, 1);
                }
                else if (key >= KeyCode.Space && key <= KeyCode.Tilde)
                {
                    bool shift = GetKey(KeyCode.LeftShift) || GetKey(KeyCode.RightShift);
                    field.text = field.text.Insert(caret++, (shift ? char.ToUpperInvariant((char)key) : (char)key).ToString());
                }
                else if (key == KeyCode.LeftArrow)
                {
                    caret = System.Math.Max(caret - 1, 0);
                }
                else if (key == KeyCode.RightArrow)
                {
                    caret = System.Math.Min(caret + 1, field.text.Length);
                }
            }
            field.caretPosition = caret;
        }

        internal static void Release() => pressed.Clear();
    }
}
