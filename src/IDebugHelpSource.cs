/// <summary>
/// Interface for providing script initialization help to DebugHelpScreen.
/// </summary>
public interface IDebugHelpSource
{
  /// <summary>
  /// Gets an array of help strings for one or more components on the gameObject
  /// to be visible by DebugHelpScreen.
  /// </summary>
  /// <returns>The help strings, from top to bottom (most important first).</returns>
  string[] GetComponentHelp();
}
