namespace FuzzyLogic
{
    /// <summary>
    /// Maps a crisp reading to a degree. The shipped curves do not clamp, so their Y values set the
    /// range.
    /// </summary>
    public interface IMemebershipFunction
    {
        /// <summary>
        /// Returns the degree of membership for point x.
        /// </summary>
        float fX(float x);
    }
}
