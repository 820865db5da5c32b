// Stands in for AutoCAD's Autodesk.AutoCAD.Geometry, which runs only inside AutoCAD.
using System;

namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>A point in a plane.</summary>
    public struct Point2d(double x, double y)
    {
        /// <summary>The x coordinate.</summary>
        public double X { get; } = x;

        /// <summary>The y coordinate.</summary>
        public double Y { get; } = y;
    }

    /// <summary>A point in space.</summary>
    public struct Point3d(double x, double y, double z)
    {
        /// <summary>The point (0, 0, 0).</summary>
        public static Point3d Origin => new Point3d(0, 0, 0);

        /// <summary>The x coordinate.</summary>
        public double X { get; } = x;

        /// <summary>The y coordinate.</summary>
        public double Y { get; } = y;

        /// <summary>The z coordinate.</summary>
        public double Z { get; } = z;

        /// <summary>The vector from the origin to this point.</summary>
        public Vector3d GetAsVector() => new Vector3d(X, Y, Z);

        /// <summary>This point moved by the matrix.</summary>
        public Point3d TransformBy(Matrix3d leftSide)
        {
            double[,] m = leftSide.m;
            return new Point3d(
                m[0, 0] * X + m[0, 1] * Y + m[0, 2] * Z + m[0, 3],
                m[1, 0] * X + m[1, 1] * Y + m[1, 2] * Z + m[1, 3],
                m[2, 0] * X + m[2, 1] * Y + m[2, 2] * Z + m[2, 3]);
        }
    }

    /// <summary>A vector in space.</summary>
    public struct Vector3d(double x, double y, double z)
    {
        /// <summary>The unit vector along z.</summary>
        public static Vector3d ZAxis => new Vector3d(0, 0, 1);

        /// <summary>The x component.</summary>
        public double X { get; } = x;

        /// <summary>The y component.</summary>
        public double Y { get; } = y;

        /// <summary>The z component.</summary>
        public double Z { get; } = z;
    }

    /// <summary>A 4 x 4 transformation matrix that acts on column vectors.</summary>
    public struct Matrix3d
    {
        internal readonly double[,] m;

        private Matrix3d(double[,] elements)
        {
            m = elements;
        }

        /// <summary>The matrix that changes nothing.</summary>
        public static Matrix3d Identity => Displacement(new Vector3d(0, 0, 0));

        /// <summary>The move by a vector.</summary>
        public static Matrix3d Displacement(Vector3d vector)
        {
            return new Matrix3d(new double[,]
            {
                { 1, 0, 0, vector.X },
                { 0, 1, 0, vector.Y },
                { 0, 0, 1, vector.Z },
                { 0, 0, 0, 1 },
            });
        }

        /// <summary>The rotation by an angle in radians, counterclockwise about an axis through a centre.</summary>
        public static Matrix3d Rotation(double angle, Vector3d axis, Point3d center)
        {
            double length = Math.Sqrt(axis.X * axis.X + axis.Y * axis.Y + axis.Z * axis.Z);
            double x = axis.X / length, y = axis.Y / length, z = axis.Z / length;
            double c = Math.Cos(angle), s = Math.Sin(angle), t = 1 - c;
            var rotation = new Matrix3d(new double[,]
            {
                { t * x * x + c, t * x * y - s * z, t * x * z + s * y, 0 },
                { t * x * y + s * z, t * y * y + c, t * y * z - s * x, 0 },
                { t * x * z - s * y, t * y * z + s * x, t * z * z + c, 0 },
                { 0, 0, 0, 1 },
            });
            Vector3d toCenter = center.GetAsVector();
            return Displacement(toCenter)
                * rotation
                * Displacement(new Vector3d(-toCenter.X, -toCenter.Y, -toCenter.Z));
        }

        /// <summary>The product, which applies the right matrix first and then the left one.</summary>
        public static Matrix3d operator *(Matrix3d left, Matrix3d right)
        {
            var product = new double[4, 4];
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    for (int k = 0; k < 4; k++)
                    {
                        product[i, j] += left.m[i, k] * right.m[k, j];
                    }
                }
            }
            return new Matrix3d(product);
        }
    }
}
