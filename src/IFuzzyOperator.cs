namespace FuzzyLogic
{
    /// <summary>
    /// Marks an expression that combines other expressions, such as AND, OR and NOT.
    /// </summary>
    public interface IFuzzyOperator
    {
    }
}
