// Stand-in for the Unity engine: the UI components (text, image, button, input field, scroll view), kept as data; nothing is drawn.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract class Graphic : UIBehaviour
    {
        public virtual Color color { get; set; } = Color.white;
        public RectTransform rectTransform { get { return GetComponent<RectTransform>(); } }
    }

    public abstract class MaskableGraphic : Graphic { }

    public class Text : MaskableGraphic
    {
        public virtual string text { get; set; } = string.Empty;
    }

    public class Image : MaskableGraphic { }

    public class Selectable : UIBehaviour
    {
        public bool interactable { get; set; } = true;
        public virtual bool IsInteractable() { return interactable; }
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
    }

    // A tap opens the device's keyboard, as on a phone; the text typed there, once done, is the field's.
    public class InputField : Selectable, IPointerClickHandler
    {
        public string text { get; set; } = string.Empty;
        public void OnPointerClick(PointerEventData eventData)
        {
            TouchScreenKeyboard keyboard = TouchScreenKeyboard.Open(text, TouchScreenKeyboardType.Default, true, false);
            if (keyboard.done) text = keyboard.text;
        }
    }

    // Nothing scrolls by itself here, so stopping the movement leaves the content where it is.
    public class ScrollRect : UIBehaviour
    {
        public RectTransform content { get; set; }
        public void StopMovement() { }
    }
}
