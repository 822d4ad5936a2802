/*
 * Stores membership degrees for categories of any number of enum types in one dictionary. Entries
 * are keyed by EnumKey, so both the enum type and the value distinguish them. Set overwrites any
 * earlier degree for the same category. Get builds a fresh FuzzyValue and reports degree 0 for a
 * category never set. FuzzySet.Evaluate writes into this set, and expressions read from it.
 */
using System;
using FuzzyLogic.Utils;
using System.Collections.Generic;

namespace FuzzyLogic
{
    public class FuzzyValueSet
    {
        private Container container;

        /// <summary>
        /// size is only the dictionary's initial capacity, not a limit on entries.
        /// </summary>
        public FuzzyValueSet(int size = 100)
        {
            container = new Container(size);
        }

        public void Set<T>(FuzzyValue<T> fuzzyValue) where T : struct, IConvertible
        {
            container.Set(fuzzyValue);
        }

        public FuzzyValue<T> Get<T>(T linguisticVariable) where T : struct, IConvertible
        {
            return container.Get(linguisticVariable);
        }


        // Classes
        private class Container
        {
            private Dictionary<EnumKey, float> _internalDictionary;

            internal Container(int size = 100)
            {
                _internalDictionary = new Dictionary<EnumKey, float>(size);
            }

            public void Set<T>(FuzzyValue<T> fuzzyValue) where T : struct, IConvertible
            {
                FuzzyUtils.IsGenericParameterValid<T>();
                EnumKey key = EnumKey.From(fuzzyValue.linguisticVariable);
                float degree = fuzzyValue.membershipDegree;
                // Assigning through the indexer overwrites a repeated key instead of throwing.
                _internalDictionary[key] = degree;
            }

            public FuzzyValue<T> Get<T>(T linguisticVariable) where T : struct, IConvertible
            {
                FuzzyUtils.IsGenericParameterValid<T>();

                EnumKey key = EnumKey.From(linguisticVariable);
                float membershipDegree = 0;
                // On a miss, TryGetValue sets the out value to 0, so unknown categories read as no
                // membership at all.
                _internalDictionary.TryGetValue(key, out membershipDegree);
                return new FuzzyValue<T>(linguisticVariable, membershipDegree);
            }
        }
    }
}
