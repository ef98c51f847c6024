/// <summary>
/// Cursor name and priority reported by a responder; CustomCursor keeps the response with the
/// highest priority.
/// </summary>
public class CustomCursorQueryResponse
{
    public CustomCursorQueryResponse(string cursorName, int cursorPriority = 0)
    {
        CursorName = cursorName;
        CursorPriority = cursorPriority;
    }

    public string CursorName { get; set; }
    public int CursorPriority { get; set; }
}
