/// <summary>
/// Interface for reacting to clicks with a tool.
/// </summary>
public interface IToolClickTarget
{
	/// <summary>
	/// Instruction for the clicked object to respond to a click with the given tool.
	/// </summary>
	/// <param name="tool">Tool used.</param>
	void ClickWithTool(Tool tool);
}
