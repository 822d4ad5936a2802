/*
 * Float helpers used by the membership functions and operators: straight-line interpolation and
 * range clamping.
 */
namespace FuzzyLogic
{
    public static class MathFz
    {
        public static float Lerp(float y1, float y2, float x1, float x2, float x)
        {
            float dx = x2 - x1;
            float dy = y2 - y1;
            // Example: Lerp(0, 1, 2, 6, 3) gives 0 + (3 - 2) * 1 / 4 = 0.25.
            return y1 + (x - x1) * dy / dx;
        }

        /// <summary>
        /// The arguments come in the order min, max, then the value.
        /// </summary>
        public static float Clamp(float min, float max, float val)
        {
            if (val < min)
                return min;
            if (val > max)
                return max;
            return val;
        }

        public static float Clamp01(float val)
        {
            return MathFz.Clamp(0, 1, val);
        }
    }
}
