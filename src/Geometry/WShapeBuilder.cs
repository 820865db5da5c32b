using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using SteelShapeInserter.Models;

namespace SteelShapeInserter.Geometry
{
    /// <summary>
    /// Builds W-Shape (Wide Flange) cross-section geometry for AutoCAD.
    /// All coordinates are generated relative to a local origin (0, 0)
    /// with the centroid at (0, 0).
    /// </summary>
    public static class WShapeBuilder
    {
        /// <summary>
        /// Creates a W-Shape section boundary (closed polyline).
        /// Shape is an I-beam oriented with web vertical and flanges horizontal.
        /// </summary>
        public static List<Polyline> BuildSection(WShape shape, double scale = 1.0)
        {
            if (shape == null)
                throw new ArgumentNullException(nameof(shape));

            var entities = new List<Polyline>();

            double d = shape.d * scale;
            double bf = shape.bf * scale;
            double tf = shape.tf * scale;
            double tw = shape.tw * scale;

            // Offset to center at web
            double halfD = d / 2.0;
            double halfBf = bf / 2.0;
            double halfTw = tw / 2.0;

            // Main boundary outline
            double topFlangeY = halfD;
            // The inner flange faces sit tf in from each outer face. For d 12 and tf 0.5, they are
            // at y = 5.5 and y = -5.5.
            double topFlangeBottomY = halfD - tf;
            double bottomFlangeTopY = -halfD + tf;
            double bottomFlangeY = -halfD;

            var sectionBoundary = new Polyline();
            // The vertices walk counterclockwise around the I-shape, and every step keeps the
            // outline non-self-intersecting as long as tw is less than bf and 2·tf is less than d.
            int vertexIndex = 0;

            // Start at bottom-left flange
            sectionBoundary.AddVertexAt(vertexIndex++, new Point2d(-halfBf, bottomFlangeY), 0, 0, 0);
            
            // Bottom flange bottom edge
            sectionBoundary.AddVertexAt(vertexIndex++, new Point2d(halfBf, bottomFlangeY), 0, 0, 0);
            
            // Bottom flange right edge up
            sectionBoundary.AddVertexAt(vertexIndex++, new Point2d(halfBf, bottomFlangeTopY), 0, 0, 0);
            
            // Web middle-right edge
            sectionBoundary.AddVertexAt(vertexIndex++, new Point2d(halfTw, bottomFlangeTopY), 0, 0, 0);
            
            // Web right edge up to top flange
            sectionBoundary.AddVertexAt(vertexIndex++, new Point2d(halfTw, topFlangeBottomY), 0, 0, 0);
            
            // Top flange bottom-right edge
            sectionBoundary.AddVertexAt(vertexIndex++, new Point2d(halfBf, topFlangeBottomY), 0, 0, 0);
            
            // Top flange right edge up
            sectionBoundary.AddVertexAt(vertexIndex++, new Point2d(halfBf, topFlangeY), 0, 0, 0);
            
            // Top flange top edge
            sectionBoundary.AddVertexAt(vertexIndex++, new Point2d(-halfBf, topFlangeY), 0, 0, 0);
            
            // Top flange left edge down
            sectionBoundary.AddVertexAt(vertexIndex++, new Point2d(-halfBf, topFlangeBottomY), 0, 0, 0);
            
            // Web middle-left edge
            sectionBoundary.AddVertexAt(vertexIndex++, new Point2d(-halfTw, topFlangeBottomY), 0, 0, 0);
            
            // Web left edge down
            sectionBoundary.AddVertexAt(vertexIndex++, new Point2d(-halfTw, bottomFlangeTopY), 0, 0, 0);
            
            // Bottom flange top-left edge
            sectionBoundary.AddVertexAt(vertexIndex++, new Point2d(-halfBf, bottomFlangeTopY), 0, 0, 0);

            // Closing the polyline supplies the last edge, the bottom flange's left end from
            // (-halfBf, bottomFlangeTopY) down to the start vertex.
            sectionBoundary.Closed = true;
            entities.Add(sectionBoundary);

            return entities;
        }

        /// <summary>
        /// Transforms entities by rotating and translating them to the insertion point.
        /// </summary>
        public static void TransformEntities(List<Polyline> entities, Point3d insertionPoint, double rotationAngle)
        {
            // This forwards to the shared helper so every shape rotates and places the same way.
            GeometryHelper.TransformEntities(entities, insertionPoint, rotationAngle);
        }

        /// <summary>
        /// Creates a text label for the shape designation.
        /// </summary>
        public static DBText CreateLabel(string designation, Point3d insertionPoint, double textHeight = 0.25)
        {
            // This forwards to the shared helper, so the label position rule matches the other
            // shapes.
            return GeometryHelper.CreateLabel(designation, insertionPoint, textHeight);
        }
    }
}
