/// <summary>
/// Interface for custom actions, which provide inside AutoPlayer.
/// </summary>
public interface IAutoPlayerCustomAction
{
    /// <summary>
    /// Execute custom action inside AutoPlayer.
    /// </summary>
    void Execute();
}
