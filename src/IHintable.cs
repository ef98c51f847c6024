/// <summary>
/// Interface for all item and scene link types, that support hint event and would like to get OnBeforeHintAnimation event.
/// </summary>
public interface IHintable
{
	/// <summary>
	/// Sends whether IHintable object can participate in hints. Even when returning true, receiving OnBeforeHintAnimation is not guaranteed.
	/// </summary>
	/// <returns><c>true</c>, if IHintable object can participate in hints, <c>false</c> otherwise.</returns>
	bool IsHintable ();
}
