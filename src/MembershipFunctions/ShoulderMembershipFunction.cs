/*
 * Defines a two-point shoulder shape. Below the lower point the degree stays at that point's y,
 * above the upper point it stays at that point's y, and in between it follows the straight line
 * joining them. Coords supplies the points and the interpolation for both this shape and the
 * triangular function.
 */
using System.Linq;

namespace FuzzyLogic.MembershipFunctions
{
    public struct Coords
    {
        public float X;
        public float Y;

        public Coords(float x, float y)
        {
            this.X = x;
            this.Y = y;
        }

        public static float Lerp(Coords c1, Coords c2, float x)
        {
            return MathFz.Lerp(c1.Y, c2.Y, c1.X, c2.X, x);
        }
    }
    public class ShoulderMembershipFunction : IMemebershipFunction
    {
        Coords[] points;
        public Coords P0 { get { return points[0]; } }
        public Coords P1 { get { return points[1]; } }

        float MinX { set { minX = value; } }
        float MaxX { set { maxX = value; } }

        float minX, maxX;


        public ShoulderMembershipFunction(float minX, Coords p0, Coords p1, float maxX)
        {
            MinX = minX;
            MaxX = maxX;
            SetPoints(p0, p1);
        }

        public void SetPoints(Coords p0, Coords p1)
        {
            if (points == null)
                points = new Coords[2];

            points[0] = p0;
            points[1] = p1;
            // Sorting by X lets the points be passed in either order, and P0 always ends up with
            // the lower X. OrderBy returns a new array, so the buffer allocated above is replaced
            // on each call.
            points = points.OrderBy(x => x.X).ToArray();
        }

        public float fX(float x)
        {
            // Example: with P0 (2, 0) and P1 (6, 1), x = 1 gives 0, x = 4 gives 0.5 and x = 9
            // gives 1. When both points share an X, the first two tests catch every x, so Lerp is
            // never reached.
            if (x <= P0.X) return P0.Y;
            if (x >= P1.X) return P1.Y;
            return Coords.Lerp(P0, P1, x);
        }
    }
}
