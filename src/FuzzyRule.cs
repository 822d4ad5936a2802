/*
 * Pairs a condition expression with an output category. Evaluating the rule turns the expression's
 * degree for a given value set into a FuzzyValue for that category. The constructor throws
 * ArgumentException when T is not an enum.
 */
using System;

namespace FuzzyLogic
{
    public class FuzzyRule<T> where T : struct, IConvertible
    {
        public T OutputLinguisticVariable { get; private set; }
        public IFuzzyExpression Expression { get; private set; }

        public FuzzyRule(T outputVar, IFuzzyExpression exp)
        {
            FuzzyUtils.IsGenericParameterValid<T>();

            OutputLinguisticVariable = outputVar;
            Expression = exp;
        }

        /// <summary>
        /// IF exp THEN OutputLinguisticVariable
        /// </summary>
        public FuzzyValue<T> Evaluate(FuzzyValueSet set)
        {
            // The degree is clamped again here, so the rule's output stays in [0, 1] whatever the
            // expression returns.
            return new FuzzyValue<T>()
            {
                linguisticVariable = OutputLinguisticVariable,
                membershipDegree = MathFz.Clamp01(Expression.Evaluate(set)),
            };
        }

        public override string ToString()
        {
            return String.Format("IF {0} THEN {1}", Expression, OutputLinguisticVariable);
        }
    }
}
