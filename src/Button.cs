/*
 * The game's own button. It follows the pointer messages the InputDispatcher sends to the object
 * under the pointer (OnFocusIn, OnClickBegin, OnClickEnd, OnFocusOut): idle, focused while the
 * pointer is over it, pressed while the click is held, and a click that ends over it presses it.
 * A press sends OnPress upwards, so it reaches the object's own receivers (with or without the
 * Button argument) and the dialogs above it, which tell their buttons apart by the argument; an
 * optional pressMessage is sent upwards the same way. A state set by code (e.g. a dialog showing
 * its chosen mode as Pressed, a key kept Selected) stays until code or a new pointer action
 * changes it; the pointer leaving only resets a state the pointer set. Each state change is shown
 * by the IButtonDecorator components on the object and by the subclasses.
 */
using UnityEngine;

public class Button : MonoBehaviour
{
    public enum ButtonState
    {
        Idle,
        Focused,
        Selected,
        Pressed
    }

    /// <summary>
    /// Optional: a method name sent upwards on press besides OnPress (e.g. OnPressSkipButton).
    /// </summary>
    [SerializeField]
    private string pressMessage;

    private ButtonState state;

    private bool isStateFromPointer;

    private IButtonDecorator[] decorators;

    public ButtonState State
    {
        get
        {
            return state;
        }
        set
        {
            isStateFromPointer = false;
            SetState(value);
        }
    }

    private IButtonDecorator[] Decorators
    {
        get
        {
            if (decorators == null)
            {
                decorators = GetComponents<IButtonDecorator>();
                foreach (var decorator in decorators)
                {
                    decorator.Init(this);
                }
            }
            return decorators;
        }
    }

    private void SetState(ButtonState value)
    {
        state = value;
        ApplyState();
    }

    private void SetPointerState(ButtonState value)
    {
        isStateFromPointer = true;
        SetState(value);
    }

    /// <summary>
    /// Shows the current state; Selected looks like Pressed.
    /// </summary>
    protected virtual void ApplyState()
    {
        foreach (var decorator in Decorators)
        {
            if (state == ButtonState.Idle)
            {
                decorator.SetIdleState(this);
            }
            else if (state == ButtonState.Focused)
            {
                decorator.SetFocusedState(this);
            }
            else
            {
                decorator.SetPressedState(this);
            }
        }
    }

    private void OnFocusIn()
    {
        if (state == ButtonState.Idle)
        {
            SetPointerState(ButtonState.Focused);
        }
    }

    private void OnFocusOut()
    {
        if (isStateFromPointer)
        {
            SetPointerState(ButtonState.Idle);
        }
    }

    private void OnClickBegin()
    {
        if (state != ButtonState.Selected)
        {
            SetPointerState(ButtonState.Pressed);
        }
    }

    private void OnClickEnd()
    {
        if (state == ButtonState.Pressed && isStateFromPointer)
        {
            SetPointerState(ButtonState.Focused);
            Press();
        }
    }

    private void Press()
    {
        SendMessageUpwards("OnPress", this, SendMessageOptions.DontRequireReceiver);
        if (!string.IsNullOrEmpty(pressMessage))
        {
            SendMessageUpwards(pressMessage, this, SendMessageOptions.DontRequireReceiver);
        }
    }
}
