/*
 * Leaf of an expression tree that reads the current degree of one category from the value set.
 */
namespace FuzzyLogic.Expressions
{
    public class FuzzyVariableExpression<T> : IFuzzyExpression where T : struct, System.IConvertible
    {
        public T LinguisticVariable { get; private set; }

        public FuzzyVariableExpression(T linguisticVar)
        {
            LinguisticVariable = linguisticVar;
        }

        public float Evaluate(FuzzyValueSet set)
        {
            // A category that was never set reads as degree 0 through Get, and the result is
            // clamped to [0, 1].
            return MathFz.Clamp01(set.Get(LinguisticVariable).membershipDegree);
        }

        public override string ToString()
        {
            return LinguisticVariable.ToString();
        }
    }
}
