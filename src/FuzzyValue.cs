/*
 * Value type that pairs an enum category with a membership degree, and is passed between
 * variables, rules and value sets. Equality and hashing use the category's integer from
 * EnumInt32ToInt plus the exact float degree, so two values whose degrees differ even slightly are
 * unequal.
 */
using System;

namespace FuzzyLogic
{
    /// <summary>
    /// LinguisticVariable@MembershipDegree
    /// </summary>
    public struct FuzzyValue<T> : IEquatable<FuzzyValue<T>> where T : struct, IConvertible
    {
        public T linguisticVariable;
        public float membershipDegree;

        /// <summary>
        /// Object initializers, as in FuzzyRule.Evaluate, and default(FuzzyValue&lt;T&gt;) bypass
        /// this enum check.
        /// </summary>
        public FuzzyValue(T lingVar, float degree)
        {
            FuzzyUtils.IsGenericParameterValid<T>();
            linguisticVariable = lingVar;
            membershipDegree = degree;
        }

        public bool Equals(FuzzyValue<T> other)
        {
            int myVar = EnumInt32ToInt.Convert(linguisticVariable);
            int otherVar = EnumInt32ToInt.Convert(other.linguisticVariable);
            return myVar == otherVar && membershipDegree == other.membershipDegree;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            var otherType = obj.GetType();

            // The type must match exactly. A FuzzyValue with a different T returns false even when
            // its integer and degree match.
            if (otherType != typeof(FuzzyValue<T>))
                return false;

            var other = (FuzzyValue<T>)obj;
            return Equals(other);
        }

        public override int GetHashCode()
        {
            int linVar = EnumInt32ToInt.Convert(linguisticVariable);
            return linVar * 17 + membershipDegree.GetHashCode();
        }

        public override string ToString()
        {
            return string.Format("{0}@{1}", linguisticVariable, membershipDegree);
        }
    }
}
