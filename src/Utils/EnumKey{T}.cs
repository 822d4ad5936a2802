/*
 * Typed counterpart of EnumKey that also keeps the enum value itself. It equals another
 * EnumKey<T>, or a plain EnumKey, that has the same type hash and value integer, and it hashes the
 * same way. FuzzySet relies on this to find a member's slot with Array.IndexOf.
 */
using System;

namespace FuzzyLogic.Utils
{
    public struct EnumKey<T> : IEquatable<EnumKey<T>>, IEquatable<EnumKey> where T : struct, IConvertible
    {
        private int typeHash;
        private int valueHash;
        private T enumValue;

        public EnumKey(T value)
        {
            FuzzyUtils.IsGenericParameterValid<T>();

            typeHash = typeof(T).GetHashCode();
            valueHash = EnumInt32ToInt.Convert<T>(value);
            enumValue = value;
        }


        public static EnumKey<T> From(T value)
        {
            return new EnumKey<T>(value);
        }

        /// <summary>
        /// The stored enumValue plays no part in equality; only the two hashes count.
        /// </summary>
        public bool Equals(EnumKey<T> other)
        {
            return other.typeHash == typeHash && other.valueHash == valueHash;
        }

        public bool Equals(EnumKey other)
        {
            return other.TypeHash == typeHash && other.ValueHash == valueHash;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            var otherType = obj.GetType();
            if (!otherType.IsValueType)
                return false;

            // Boxed EnumKey and EnumKey<T> are both accepted. An EnumKey with a different type
            // argument is a different runtime type, so it returns false here.
            if(otherType == typeof(EnumKey))
            {
                EnumKey other = (EnumKey)obj;
                return Equals(other);
            }
            else if(otherType == typeof(EnumKey<T>))
            {
                EnumKey<T> other = (EnumKey<T>)obj;
                return Equals(other);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return typeHash * 17 + valueHash;
        }
    }
}
