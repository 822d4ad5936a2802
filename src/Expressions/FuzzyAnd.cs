/*
 * Fuzzy AND node of an expression tree. It evaluates both operand subtrees against the same value
 * set and keeps the smaller degree, clamped to [0, 1].
 */
using System;

namespace FuzzyLogic.Expressions
{
    public class FuzzyAnd : IFuzzyOperator, IFuzzyExpression
    {
        public IFuzzyExpression OperandA { get; private set; }
        public IFuzzyExpression OperandB { get; private set; }

        public FuzzyAnd(IFuzzyExpression operandA, IFuzzyExpression operandB)
        {
            this.OperandA = operandA;
            this.OperandB = operandB;
        }

        /// <summary>
        /// Evaluates termsA and termsB using Math.Min(A, B) (logic-AND function)
        /// </summary>
        public float Evaluate(FuzzyValueSet set)
        {
            float degreeA = OperandA.Evaluate(set);
            float degreeB = OperandB.Evaluate(set);
            // Example: operands 0.7 and 0.4 give 0.4. Both operands are always evaluated, even
            // when the first is already 0.
            return MathFz.Clamp01(Math.Min(degreeA, degreeB));
        }

        public override string ToString()
        {
            return String.Format("({0} AND {1})", OperandA, OperandB);
        }
    }
}
