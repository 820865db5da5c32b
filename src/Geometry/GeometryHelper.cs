using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;

namespace SteelShapeInserter.Geometry
{
    /// <summary>
    /// Shared geometry utility functions: transformation and labeling.
    /// </summary>
    public static class GeometryHelper
    {
        /// <summary>
        /// Transforms entities by rotating and translating them to the insertion point.
        /// </summary>
        public static void TransformEntities(List<Polyline> entities, Point3d insertionPoint, double rotationAngle)
        {
            Matrix3d transform = Matrix3d.Identity;

            // Apply rotation around Z axis first
            if (Math.Abs(rotationAngle) > 1e-6)
            {
                // The rotation pivots on the local origin, before translation, so the section
                // turns about its own reference point instead of the drawing origin.
                transform = Matrix3d.Rotation(rotationAngle, Vector3d.ZAxis, Point3d.Origin);
            }

            // Then apply translation
            transform = Matrix3d.Displacement(insertionPoint.GetAsVector()) * transform;

            // Apply transformation to all entities
            foreach (var entity in entities)
            {
                // Each entity is changed in place, and the rotation plus displacement apply in one
                // pass per entity.
                entity.TransformBy(transform);
            }
        }

        /// <summary>
        /// Creates a text label for a shape designation.
        /// </summary>
        public static DBText CreateLabel(string designation, Point3d insertionPoint, double textHeight = 0.25)
        {
            // Text with non-left alignment is placed by AlignmentPoint, so it is set to the same
            // point as Position. The label sits one text height above the insertion point,
            // centered horizontally.
            return new DBText
            {
                TextString = designation,
                Height = textHeight,
                Position = new Point3d(insertionPoint.X, insertionPoint.Y + textHeight, insertionPoint.Z),
                HorizontalMode = TextHorizontalMode.TextCenter,
                VerticalMode = TextVerticalMode.TextBottom,
                AlignmentPoint = new Point3d(insertionPoint.X, insertionPoint.Y + textHeight, insertionPoint.Z)
            };
        }
    }
}
