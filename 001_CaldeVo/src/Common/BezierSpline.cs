using System;
using System.Drawing;

namespace CaldeVo.Common
{
    /// <summary>
    /// Control points of the smooth curve through a set of points, drawn as one cubic Bezier
    /// segment between each pair of neighbouring points, with equal first and second
    /// derivatives at the inner points and zero curvature at both ends.
    /// </summary>
    public static class BezierSpline
    {
        /// <summary>
        /// knots: at least two points. firstControlPoints[i] and secondControlPoints[i] belong to
        /// the segment from knots[i] to knots[i + 1].
        /// </summary>
        public static void GetCurveControlPoints(PointF[] knots, out PointF[] firstControlPoints, out PointF[] secondControlPoints)
        {
            if (knots == null || knots.Length < 2)
                throw new ArgumentException("At least two knot points are needed.", "knots");
            int n = knots.Length - 1;
            firstControlPoints = new PointF[n];
            secondControlPoints = new PointF[n];
            if (n == 1)
            {
                // A straight line: 3P1 = 2P0 + P3 and P2 = 2P1 - P0.
                firstControlPoints[0] = new PointF((2 * knots[0].X + knots[1].X) / 3, (2 * knots[0].Y + knots[1].Y) / 3);
                secondControlPoints[0] = new PointF(2 * firstControlPoints[0].X - knots[0].X, 2 * firstControlPoints[0].Y - knots[0].Y);
                return;
            }

            double[] rhs = new double[n];
            for (int i = 1; i < n - 1; i++)
                rhs[i] = 4 * knots[i].X + 2 * knots[i + 1].X;
            rhs[0] = knots[0].X + 2 * knots[1].X;
            rhs[n - 1] = (8 * knots[n - 1].X + knots[n].X) / 2.0;
            double[] x = GetFirstControlPoints(rhs);

            for (int i = 1; i < n - 1; i++)
                rhs[i] = 4 * knots[i].Y + 2 * knots[i + 1].Y;
            rhs[0] = knots[0].Y + 2 * knots[1].Y;
            rhs[n - 1] = (8 * knots[n - 1].Y + knots[n].Y) / 2.0;
            double[] y = GetFirstControlPoints(rhs);

            for (int i = 0; i < n; i++)
            {
                firstControlPoints[i] = new PointF((float)x[i], (float)y[i]);
                if (i < n - 1)
                    secondControlPoints[i] = new PointF((float)(2 * knots[i + 1].X - x[i + 1]), (float)(2 * knots[i + 1].Y - y[i + 1]));
                else
                    secondControlPoints[i] = new PointF((float)((knots[n].X + x[n - 1]) / 2), (float)((knots[n].Y + y[n - 1]) / 2));
            }
        }

        /// <summary>
        /// Solves the tridiagonal system for one coordinate of the first control points.
        /// </summary>
        private static double[] GetFirstControlPoints(double[] rhs)
        {
            int n = rhs.Length;
            double[] x = new double[n];
            double[] tmp = new double[n];
            double b = 2.0;
            x[0] = rhs[0] / b;
            for (int i = 1; i < n; i++)
            {
                tmp[i] = 1 / b;
                b = (i < n - 1 ? 4.0 : 3.5) - tmp[i];
                x[i] = (rhs[i] - x[i - 1]) / b;
            }
            for (int i = 1; i < n; i++)
                x[n - i - 1] -= tmp[n - i] * x[n - i];
            return x;
        }
    }
}
