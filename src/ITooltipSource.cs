/// <summary>
/// Interface for IObjects that show information in the tooltip. Adds information like text or image.
/// </summary>
public interface ITooltipSource
{
	/// <summary>
	/// Insthe specific IObject that this script should be attached to that needs to update/fill the stub tooltip with information that is predefined in the editor.
	/// </summary>
	/// <param name="tooltip">Tooltip stub that will be filled with example texts
	/// and/or images.</param>
	void UpdateTooltip(TextTooltip tooltip);
}
