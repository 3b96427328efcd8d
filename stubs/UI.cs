// Stand-in for Unity's UI (namespace UnityEngine.UI): texts, images and buttons. Button.onClick and
// Click are the host side: the example wires each button's handler and taps it.
using System;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
    }

    public class Button : Behaviour
    {
        public Action onClick;

        /// <summary>
        /// A tap reaches the handler only on an active object whose Button, and Image where it has
        /// one, are enabled.
        /// </summary>
        public bool Click()
        {
            var image = GetComponent<Image>();
            if (!gameObject.activeInHierarchy || !enabled || (image != null && !image.enabled))
            {
                return false;
            }
            onClick();
            return true;
        }
    }
}
