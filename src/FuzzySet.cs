/*
 * Holds at most one membership function per member of enum T and fuzzifies a crisp input. Evaluate
 * runs each assigned function on x and writes the resulting degrees into a FuzzyValueSet. Slots
 * follow the order returned by GetEnumValues. Members without a function are skipped, so any
 * earlier degree for them in the output set stays as it was.
 */
using System;
using FuzzyLogic.Utils;

namespace FuzzyLogic
{
    public class FuzzySet<T> where T : struct, IConvertible
    {
        private EnumKey<T>[] enumValues;
        private FuzzyVariable<T>[] _variables;

        public FuzzySet()
        {
            FuzzyUtils.IsGenericParameterValid<T>();
            var enums = FuzzyUtils.GetEnumValues<T>();
            enumValues = new EnumKey<T>[enums.Length];
            for(int i = 0; i < enumValues.Length; i++)
            {
                enumValues[i] = EnumKey<T>.From(enums[i]);
            }

            _variables = new FuzzyVariable<T>[enumValues.Length];
        }

        public void Set(T linguisticVariable, IMemebershipFunction fx)
        {
            Set(new FuzzyVariable<T>(linguisticVariable, fx));
        }

        public void Set(FuzzyVariable<T> fuzzyVariable)
        {
            if (fuzzyVariable == null)
                return;

            // Setting the same category again replaces its earlier function. A value that is not
            // among the enum's members gives index -1, and the assignment then throws
            // IndexOutOfRangeException.
            int i = System.Array.IndexOf(enumValues, EnumKey<T>.From(fuzzyVariable.LinguisticVariable));
            _variables[i] = fuzzyVariable;
        }

        /// <summary>
        /// Evaluates Membership Function of each LinguisticVariable
        /// </summary>
        public void Evaluate(float x, FuzzyValueSet outputs)
        {
            if (outputs == null)
                return;

            for (int i = 0; i < _variables.Length; i++)
            {
                if (_variables[i] == null)
                    continue;

                FuzzyValue<T> fVal = _variables[i].fX(x);
                outputs.Set(fVal);
            }
        }
    }
}
