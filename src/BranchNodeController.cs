/*
 * Default branch controller: SetParams does nothing, and the values it reports are white, opacity
 * 1 and visible. Subclasses override these to push branch parameters onto one kind of component
 * and read them back.
 */
using UnityEngine;
using ObjectsExtensionMethods;

public class BranchNodeController : MonoBehaviour {
	public virtual void SetParams(Color color, float opacity, bool isVisible) {}
	
	/// <summary>
	/// true - BranchController последние параметры сам не применяет, он только управляет потомками
	/// </summary>
	public virtual bool IsControllingChildren
	{
		get
		{
			return false;
		}
	}
	
	public virtual Color ExtractColor()
	{
		return Color.white;
	}
	
	public virtual float ExtractOpacity()
	{
		return 1f;
	}
	
	public virtual bool ExtractIsVisible()
	{
		return true;
	}
}
