/// <summary>
/// Dialog whose Create instantiates its prefab through Prefabs.Instance.
/// </summary>
public class SelectSectionDialog : Dialog {
	//
	// Static Methods
	//
	public static SelectSectionDialog Create()
	{
		return Prefabs.Instance.InstantiatePrefab<SelectSectionDialog>();
	}
}
