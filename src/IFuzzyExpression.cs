/*
 * Contract for any node of a rule condition: it returns a degree for a given value set.
 */
namespace FuzzyLogic
{
    public interface IFuzzyExpression
    {
        float Evaluate(FuzzyValueSet set);
    }
}
