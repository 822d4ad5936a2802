namespace FuzzyLogic.Expressions
{
    /// <summary>
    /// A fluent builder, for example A.Expr().And(B.Expr().Not()).Then(C).
    /// </summary>
    public static class FuzzyExpressionExtensions
    {
        /// <summary>
        /// Any struct IConvertible type is accepted here. A non-enum type is refused with an
        /// ArgumentException when the expression is evaluated.
        /// </summary>
        public static IFuzzyExpression Expr<T>(this T enumValue) where T : struct, System.IConvertible
        {
            return new FuzzyVariableExpression<T>(enumValue);
        }

        public static IFuzzyExpression And(this IFuzzyExpression exp, IFuzzyExpression other)
        {
            return new FuzzyAnd(exp, other);
        }

        public static IFuzzyExpression Or(this IFuzzyExpression exp, IFuzzyExpression other)
        {
            return new FuzzyOr(exp, other);
        }

        public static IFuzzyExpression Not(this IFuzzyExpression exp)
        {
            return new FuzzyNot(exp);
        }

        /// <summary>
        /// Builds the rule without evaluating anything. Evaluation happens later against a value
        /// set.
        /// </summary>
        public static FuzzyRule<T> Then<T>(this IFuzzyExpression exp, T outputLinguisticVar) where T : struct, System.IConvertible
        {
            return new FuzzyRule<T>(outputLinguisticVar, exp);
        }
    }
}
