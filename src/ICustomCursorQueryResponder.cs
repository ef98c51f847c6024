/// <summary>
/// Implemented by objects that supply cursor information as a CustomCursorQueryResponse when
/// queried.
/// </summary>
public interface ICustomCursorQueryResponder
{
    CustomCursorQueryResponse GetCursorInformation();
}
