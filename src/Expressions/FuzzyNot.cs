/*
 * Fuzzy NOT node, which complements the degree of its inner expression.
 */
using System;

namespace FuzzyLogic.Expressions
{
    public class FuzzyNot : IFuzzyOperator, IFuzzyExpression
    {
        public IFuzzyExpression Expression { get; private set; }

        public FuzzyNot(IFuzzyExpression exp)
        {
            this.Expression = exp;
        }

        /// <summary>
        /// Evaluates term using 1 - x (logic-NOT function)
        /// </summary>
        public float Evaluate(FuzzyValueSet set)
        {
            // Clamping before the subtraction keeps the result in [0, 1]. For example, an inner
            // 1.3 becomes 1 and yields 0, and an inner 0.25 yields 0.75.
            float degree = MathFz.Clamp01(Expression.Evaluate(set));
            return 1f - degree;
        }

        public override string ToString()
        {
            return String.Format("NOT({0})", Expression);
        }
    }
}
