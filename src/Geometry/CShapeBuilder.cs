using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using SteelShapeInserter.Models;

namespace SteelShapeInserter.Geometry
{
    /// <summary>
    /// Builds C-Shape (channel) cross-section geometry for AutoCAD.
    /// All coordinates are generated relative to a local origin (0, 0)
    /// located at the back of the web at mid-depth, with the flanges pointing right.
    /// </summary>
    public static class CShapeBuilder
    {
        /// <summary>
        /// Creates a C-Shape section boundary (closed polyline).
        /// Shape is an open channel opening to the right with the web on the left.
        /// </summary>
        public static List<Polyline> BuildSection(CShape shape, double scale = 1.0)
        {
            if (shape == null)
                throw new ArgumentNullException(nameof(shape));

            // The list holds a single outline; callers treat it the same way as the multi-outline
            // result from the hollow section builder.
            var entities = new List<Polyline>();

            // Every dimension is multiplied by the same scale so the proportions hold; with scale
            // 2, a 0.5 in flange thickness is drawn as 1.0.
            double d = shape.d * scale;
            double bf = shape.bf * scale;
            double tf = shape.tf * scale;
            double tw = shape.tw * scale;

            // Centering on mid-depth puts the flanges symmetric about the x axis, so rotation
            // about the local origin spins the channel around its web midpoint.
            double halfD = d / 2.0;

            // Outer boundary of channel (simplified, without detailed fillets)
            // Web on left from x=0 to x=tw
            // Flanges extend to the right
            var outerBoundary = new Polyline();

            // Bottom left corner of flange
            outerBoundary.AddVertexAt(0, new Point2d(0.0, -halfD), 0, 0, 0);
            
            // Bottom flange outer edge
            outerBoundary.AddVertexAt(1, new Point2d(bf, -halfD), 0, 0, 0);
            
            // Bottom flange outer edge up vertical
            outerBoundary.AddVertexAt(2, new Point2d(bf, -halfD + tf), 0, 0, 0);
            
            // Bottom flange inner edge back to web
            outerBoundary.AddVertexAt(3, new Point2d(tw, -halfD + tf), 0, 0, 0);
            
            // Web up to top flange
            outerBoundary.AddVertexAt(4, new Point2d(tw, halfD - tf), 0, 0, 0);
            
            // Top flange inner edge out to the toe
            outerBoundary.AddVertexAt(5, new Point2d(bf, halfD - tf), 0, 0, 0);
            
            // Top flange toe up
            outerBoundary.AddVertexAt(6, new Point2d(bf, halfD), 0, 0, 0);
            
            // Top flange outer edge to left
            outerBoundary.AddVertexAt(7, new Point2d(0.0, halfD), 0, 0, 0);

            // Closing the polyline joins vertex 7 back to vertex 0, which forms the outer web face
            // along x = 0.
            outerBoundary.Closed = true;
            entities.Add(outerBoundary);

            return entities;
        }
    }
}
