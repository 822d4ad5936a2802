/*
 * Fuzzy OR node of an expression tree. It evaluates both operand subtrees against the same value
 * set and keeps the larger degree, clamped to [0, 1].
 */
using System;


namespace FuzzyLogic.Expressions
{
    public class FuzzyOr : IFuzzyOperator, IFuzzyExpression
    {
        public IFuzzyExpression OperandA { get; private set; }
        public IFuzzyExpression OperandB { get; private set; }

        public FuzzyOr(IFuzzyExpression operandA, IFuzzyExpression operandB)
        {
            this.OperandA = operandA;
            this.OperandB = operandB;
        }

        /// <summary>
        /// Evaluates termsA and termsB using Math.Max(A, B) (logic-OR function)
        /// </summary>
        public float Evaluate(FuzzyValueSet set)
        {
            float degreeA = OperandA.Evaluate(set);
            float degreeB = OperandB.Evaluate(set);
            // Example: operands 0.7 and 0.4 give 0.7. A maximum below 0 is raised to 0, and one
            // above 1 is cut to 1.
            return MathFz.Clamp01(Math.Max(degreeA, degreeB));
        }

        public override string ToString()
        {
            return String.Format("({0} OR {1})", OperandA, OperandB);
        }
    }
}
