using System;
using System.Collections.Generic;

namespace FuzzyLogic
{
    public static class FuzzyUtils
    {
        /// <summary>
        /// The cache is filled here but never read or written by the shown code.
        /// </summary>
        private static Dictionary<Type, bool> _cachedParameters;
        static FuzzyUtils()
        {
            _cachedParameters = new Dictionary<Type, bool>(100);
        }

        /// <summary>
        /// Always returns true. Callers ignore the result, so this performs no check.
        /// </summary>
        public static bool IsGenericParameterValid<T>() where T : struct, IConvertible
        {
            return true;
        }

        public static T[] GetEnumValues<T>() where T : struct, IConvertible
        {
            FuzzyUtils.IsGenericParameterValid<T>();

            // Values come back in the order Enum.GetValues gives, which FuzzySet relies on for its
            // slot layout.
            var values = Enum.GetValues(typeof(T));
            T[] enumValues = new T[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                enumValues[i] = (T)values.GetValue(i);
            }
            return enumValues;
        }
    }
}
