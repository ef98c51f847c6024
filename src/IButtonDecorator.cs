/// <summary>
/// IButtonDecorator stores functions that change button appearance
/// depending on button state (idle/pressed/focused).
/// </summary>
public interface IButtonDecorator
{
	/// <summary>
	/// Each method receives the button explicitly instead of the interface storing it.
	/// </summary>
	void Init(Button button);
    void SetIdleState(Button button);
    void SetFocusedState(Button button);
    void SetPressedState(Button button);
}
