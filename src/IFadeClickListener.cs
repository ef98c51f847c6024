/// <summary>
/// Interface that should be implemented by listeners that want to respond to
/// clicks on a FadeController.
/// </summary>
public interface IFadeClickListener
{
	/// <summary>
	/// Instruction for the listener to respond to a click on a FadeController.
	/// </summary>
	void OnFadeClick();
}
