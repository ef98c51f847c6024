/// <summary>
/// Dialog whose Create instantiates its prefab through Prefabs.Instance.
/// </summary>
public class StrategyGuideDialog : Dialog
{
	//
	// Static Methods
	//
	public static StrategyGuideDialog Create()
	{
		return Prefabs.Instance.InstantiatePrefab<StrategyGuideDialog>();
	}
}
