/*
 * Piecewise-linear membership through three points sorted by X. Outside the outer points the
 * degree stays flat at their y. Between them it runs linearly to the middle point and then
 * linearly to the last point, with the shape set by the three y values.
 */
using System.Linq;

namespace FuzzyLogic.MembershipFunctions
{
    public class TriangularMemebershipFunction : IMemebershipFunction
    {
        Coords[] points;
        public Coords P0 { get { return points[0]; } }
        public Coords P1 { get { return points[1]; } }
        public Coords P2 { get { return points[2]; } }

        public TriangularMemebershipFunction(Coords p0, Coords p1, Coords p2)
        {
            SetPoints(p0, p1, p2);
        }


        public void SetPoints(Coords p0, Coords p1, Coords p2)
        {
            if (points == null)
                points = new Coords[3];

            points[0] = p0;
            points[1] = p1;
            points[2] = p2;
            // Because of the sort, callers may pass the points in any order, and the point with
            // the middle X becomes P1 whatever its y.
            points = points.OrderBy(x => x.X).ToArray();
        }

        public float fX(float x)
        {
            if (x <= P0.X) return P0.Y;
            if (x >= P2.X) return P2.Y;
            // Example: with points (0, 0), (5, 1) and (10, 0), x = 2.5 gives 0.5, x = 5 gives 1
            // and x = 7.5 gives 0.5.
            if (x == P1.X) return P1.Y;
            if (x < P1.X)
            {
                return Coords.Lerp(P0, P1, x);
            }
            else
            {
                return Coords.Lerp(P1, P2, x);
            }
        }
    }
}
