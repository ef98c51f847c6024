/// <summary>
/// Shows a message identified by a text key and hides it again.
/// </summary>
public interface IMessageDisplay
{
  void ShowMessage(string textKey);

  void HideMessage();
}
