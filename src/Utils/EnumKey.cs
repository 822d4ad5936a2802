/*
 * Non-generic dictionary key for an enum value. It combines a hash of the enum type with the
 * value's integer from EnumInt32ToInt, so one dictionary can hold keys from several enum types.
 * Two keys are equal when both numbers match. The type part comes from Type.GetHashCode, so enum
 * types are told apart only as far as their hash codes differ.
 */
using System;

namespace FuzzyLogic.Utils
{
    public struct EnumKey : IEquatable<EnumKey>
    {
        private int typeHash;
        private int valueHash;


        internal int TypeHash { get { return typeHash; } }
        internal int ValueHash { get { return valueHash; } }


        public static EnumKey From<T>(T value) where T : struct, IConvertible
        {
            FuzzyUtils.IsGenericParameterValid<T>();

            return new EnumKey()
            {
                typeHash = typeof(T).GetHashCode(),
                valueHash = EnumInt32ToInt.Convert<T>(value)
            };
        }

        public bool Equals(EnumKey other)
        {
            return other.typeHash == typeHash && other.valueHash == valueHash;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            var otherType = obj.GetType();
            if (!otherType.IsValueType)
                return false;

            if (otherType == typeof(EnumKey))
            {
                EnumKey other = (EnumKey)obj;
                return Equals(other);
            }
            else if (obj is IEquatable<EnumKey>)
            {
                IEquatable<EnumKey> other = (IEquatable<EnumKey>)obj;
                return other.Equals(this);
            }
            return false;
        }
        public override int GetHashCode()
        {
            // Example: typeHash 3 and valueHash 2 give 3 * 17 + 2 = 53.
            return typeHash * 17 + valueHash;
        }
    }
}
