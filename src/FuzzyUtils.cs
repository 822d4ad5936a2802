using System;
using System.Collections.Generic;

namespace FuzzyLogic
{
    public static class FuzzyUtils
    {
        /// <summary>
        /// Keeps the answer of IsGenericParameterValid for each type it was asked about.
        /// </summary>
        private static Dictionary<Type, bool> _cachedParameters;
        static FuzzyUtils()
        {
            _cachedParameters = new Dictionary<Type, bool>(100);
        }

        /// <summary>
        /// A category type is valid when it is an enum type. Callers ignore the result, so an
        /// invalid type throws an ArgumentException.
        /// </summary>
        public static bool IsGenericParameterValid<T>() where T : struct, IConvertible
        {
            Type type = typeof(T);
            bool valid;
            lock (_cachedParameters)
            {
                if (!_cachedParameters.TryGetValue(type, out valid))
                    _cachedParameters[type] = valid = type.IsEnum;
            }
            if (!valid)
                throw new ArgumentException(String.Format("{0} is not an enum type.", type));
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
