/*
 * Binds one enum category to a membership function. fX evaluates that function at a crisp x and
 * tags the result with the category, without clamping the degree.
 */
using System;

namespace FuzzyLogic
{
    public class FuzzyVariable<T> where T : struct, IConvertible
    {
        public T LinguisticVariable { get; private set; }
        public IMemebershipFunction MembershipFunction { get; private set; }

        public FuzzyVariable(T linguisticVariable, IMemebershipFunction membershipFunction)
        {
            FuzzyUtils.IsGenericParameterValid<T>();

            this.LinguisticVariable = linguisticVariable;
            this.MembershipFunction = membershipFunction;
        }

        public FuzzyValue<T> fX(float x)
        {
            float membershipDegree = this.MembershipFunction.fX(x);
            return new FuzzyValue<T>(LinguisticVariable, membershipDegree);
        }
    }
}
