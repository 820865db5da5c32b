using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using SteelShapeInserter.Models;

namespace SteelShapeInserter.Geometry
{
    /// <summary>
    /// Builds L-Shape (Angle) cross-section geometry for AutoCAD.
    /// All coordinates are generated relative to a local origin (0, 0)
    /// at the heel of the angle.
    /// </summary>
    public static class LShapeBuilder
    {
        /// <summary>
        /// Creates an L-Shape section boundary (closed polyline with L-profile).
        /// Shape is positioned with heel at origin extending right and up.
        /// </summary>
        public static List<Polyline> BuildSection(LShape shape, double scale = 1.0)
        {
            if (shape == null)
                throw new ArgumentNullException(nameof(shape));

            var entities = new List<Polyline>();

            double d = shape.d * scale;
            double b = shape.b * scale;
            double t = shape.t * scale;

            // Section boundary for L-shape (angle steels oriented with heel at origin)
            var boundary = new Polyline();
            // A post-incremented index appends each vertex in the order drawn, so inserting a step
            // only needs one new line.
            int vertexIndex = 0;

            // Start at heel (origin)
            boundary.AddVertexAt(vertexIndex++, new Point2d(0, 0), 0, 0, 0);

            // Go right along horizontal leg
            boundary.AddVertexAt(vertexIndex++, new Point2d(b, 0), 0, 0, 0);

            // Go up to the end of horizontal leg
            boundary.AddVertexAt(vertexIndex++, new Point2d(b, t), 0, 0, 0);

            // Go left along the top of the horizontal leg to the inner corner
            boundary.AddVertexAt(vertexIndex++, new Point2d(t, t), 0, 0, 0);

            // Go up along the vertical leg inner surface
            boundary.AddVertexAt(vertexIndex++, new Point2d(t, d), 0, 0, 0);

            // Go left along the top of vertical leg
            boundary.AddVertexAt(vertexIndex++, new Point2d(0, d), 0, 0, 0);

            // Closing the polyline draws the outer face of the vertical leg from (0, d) back down
            // to the heel.
            boundary.Closed = true;
            entities.Add(boundary);

            return entities;
        }
    }
}
