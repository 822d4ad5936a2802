using System;
using System.Globalization;

namespace FuzzyLogic
{
    public static class EnumInt32ToInt
    {
        /// <summary>
        /// Returns the integer value of an Int32-backed enum category.
        /// </summary>
        public static int Convert<T>(T value) where T : struct, IConvertible
        {
            return value.ToInt32(CultureInfo.InvariantCulture);
        }
    }
}
