using Cross;

/// <summary>
/// Interface for additional filter to provide "smart" hint selection. If implementing class is attached to any
/// GameObject than the class will receive OnBeforeHintAnimation.
/// </summary>
public interface IHintedObjectAdditionalFilter
{
    /// <summary>
    /// Called when the defined hint candidate about to be hinted. Receiver can analyze what will be hinted (based on hintedObject and candidate type)
    /// and store it. It can be used for any required purpose. If OnBeforeHintAnimation is issued on the same frame as another call of
    /// OnBeforeHintAnimation, the last call has priority and cancels previous calls.
    /// </summary>
    /// <param name="hintedObject">Hinted object, sender of OnBeforeHintAnimation SendMessage.</param>
    /// <param name="candidate">A candidate for hinting.</param>
    void OnBeforeHintAnimation(HintedObject hintedObject, HintCandidate candidate);
}
