/// <summary>
/// Any object which can be stopped in the middle of action execution when SceneLink is clicked.
/// This is mostly used for high-level game elements like VideoController.
/// Any IStoppable can be stopped in a very different fashion. In case of video - video will be
/// stopped at current frame, while on other top-level controller OnInterruptSceneLink may
/// trigger execution of another action and so on. So, only objects which are prepared for such
/// course of action should implement it.
/// </summary>
public interface IStoppable
{
  /// <summary>
  /// VideoDecoderController implements this by stopping its decoder. Its StopSiblings calls this on
  /// each sibling carrying an IStoppable when that controller starts playing with
  /// stopSiblingsOnPlay set.
  /// </summary>
  void Stop();
}
