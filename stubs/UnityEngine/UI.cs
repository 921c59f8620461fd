// A stand-in for Unity, the host that can't be had here: its UI components and events.
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour {}
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> calls = new List<UnityAction>();

        public void AddListener(UnityAction call) => calls.Add(call);

        /// <summary>
        /// What a listener throws is logged, and the next listener runs.
        /// </summary>
        public void Invoke()
        {
            foreach (var call in calls.ToArray())
            {
                try
                {
                    call();
                }
                catch (Exception exception)
                {
                    Debug.LogException(exception);
                }
            }
        }

        /// <summary>
        /// For Instantiate: a listener on an object of the copied hierarchy calls the copy's instead.
        /// </summary>
        internal UnityEvent Copy(Dictionary<Object, Object> map)
        {
            var copy = new UnityEvent();
            foreach (var call in calls)
            {
                copy.calls.Add(call.Target is Object target && map.TryGetValue(target, out var inside)
                    ? (UnityAction)Delegate.CreateDelegate(typeof(UnityAction), inside, call.Method)
                    : call);
            }
            return copy;
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : UIBehaviour
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public class Button : UIBehaviour
    {
        public UnityEvent onClick = new UnityEvent();
        public Image image => GetComponent<Image>();
    }

    public class RectMask2D : UIBehaviour
    {
        public Vector4 padding { get; set; }
    }
}
