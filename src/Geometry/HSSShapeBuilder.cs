using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using SteelShapeInserter.Models;

namespace SteelShapeInserter.Geometry
{
    /// <summary>
    /// Builds HSS (Hollow Structural Section) cross-section geometry for AutoCAD.
    /// All coordinates are generated relative to a local origin (0, 0)
    /// with the centroid at (0, 0).
    /// </summary>
    public static class HSSShapeBuilder
    {
        /// <summary>
        /// Creates an HSS section boundary (closed polyline with inner void).
        /// Creates outer and inner rectangles to represent the hollow structure.
        /// </summary>
        public static List<Polyline> BuildSection(HSSShape shape, double scale = 1.0)
        {
            if (shape == null)
                throw new ArgumentNullException(nameof(shape));

            var entities = new List<Polyline>();

            double ht = shape.ht * scale;
            double b = shape.b * scale;
            double tdes = shape.tdes * scale;

            double halfHt = ht / 2.0;
            double halfB = b / 2.0;

            // Outer boundary
            var outerBoundary = new Polyline();
            outerBoundary.AddVertexAt(0, new Point2d(-halfB, -halfHt), 0, 0, 0);
            outerBoundary.AddVertexAt(1, new Point2d(halfB, -halfHt), 0, 0, 0);
            outerBoundary.AddVertexAt(2, new Point2d(halfB, halfHt), 0, 0, 0);
            outerBoundary.AddVertexAt(3, new Point2d(-halfB, halfHt), 0, 0, 0);
            // The outer rectangle is centered on the origin, so a 6 x 4 section spans x from -2 to
            // 2 and y from -3 to 3.
            outerBoundary.Closed = true;
            entities.Add(outerBoundary);

            // Inner boundary (hole)
            double innerHt = halfHt - tdes;
            // The wall thickness is taken from each half dimension. For ht 6, b 4 and tdes 0.25,
            // the inner corners fall at x = ±1.75 and y = ±2.75.
            double innerB = halfB - tdes;
            
            // The hole is a separate closed outline rather than a cut in the outer one. A wall at
            // least half the width makes innerB zero or negative, and the inner rectangle then
            // collapses or turns inside out.
            var innerBoundary = new Polyline();
            innerBoundary.AddVertexAt(0, new Point2d(-innerB, -innerHt), 0, 0, 0);
            innerBoundary.AddVertexAt(1, new Point2d(innerB, -innerHt), 0, 0, 0);
            innerBoundary.AddVertexAt(2, new Point2d(innerB, innerHt), 0, 0, 0);
            innerBoundary.AddVertexAt(3, new Point2d(-innerB, innerHt), 0, 0, 0);
            innerBoundary.Closed = true;
            entities.Add(innerBoundary);

            return entities;
        }
    }
}
