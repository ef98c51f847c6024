/// <summary>
/// An object which provides filtering for glint effect should implement this interface.
/// </summary>
public interface IGlintRequestFilter
{
        /// <summary>
        /// Called to check if glint is disabled.
        /// </summary>
        /// <returns>True if glint effect is disabled, else false.</returns>
        bool IsGlintDisabled();
}
