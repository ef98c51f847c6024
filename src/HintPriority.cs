/// <summary>
/// Ranks hint candidates by numeric value; ActiveObject and DragObject share 800.
/// </summary>
public enum HintPriority
{
    None = 0,

    SceneLink = 200,
    ZoomZone = 600,
    ToolApply = 700,
    ActiveObject = 800,
    DragObject = 800,
    ToolFind = 900,

    HiddenObject = 1000,
    Minigame = 1100,
}
