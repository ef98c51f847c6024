/// <summary>
/// Interface that defines one MapEventArea as selector for changing MapPage for StaticMap.
/// </summary>
public interface IMapSelector
{
	/// <summary>
	/// Sends MapEventArea container ID for selecting MapPage at StaticMap.ShowPage.
	/// </summary>
	/// <returns>MapEventArea container ID.</returns>
	string GetMapContainerID();
}
