/*
 * Runs the INSERTSTEEL command: it reloads the shape tables, then asks the editor for a
 * designation, an insertion point and a rotation, and stops with nothing drawn as soon as a prompt
 * ends without an OK status. The shape's runtime type picks the builder that returns its outlines,
 * which are then rotated and moved to the picked point. The label is made afterwards and is left
 * unrotated. All entities are appended to the current space inside one transaction, which is
 * opened only once every prompt has succeeded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using SteelShapeInserter.Data;
using SteelShapeInserter.Geometry;
using SteelShapeInserter.Models;

namespace SteelShapeInserter
{
    /// <summary>
    /// The commands AutoCAD calls once the plug-in is loaded.
    /// </summary>
    public class Commands
    {
        /// <summary>
        /// Asks for a shape by designation, shows its properties, asks for an insertion point and
        /// a rotation, and draws the section's outlines and its label into the current space.
        /// </summary>
        [CommandMethod("INSERTSTEEL")]
        public void InsertSteel()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;
            string folder = Path.Combine(Path.GetDirectoryName(typeof(Commands).Assembly.Location), "Data");
            // The tables are read on every run, so edited CSV files take effect without reloading
            // the plug-in.
            Dictionary<string, ShapeBase> shapes = ShapeDatabase.Load(folder);

            PromptResult designation = ed.GetString("\nShape designation: ");
            if (designation.Status != PromptStatus.OK)
                return;
            // The lookup ignores case, so w12x26 finds W12X26.
            if (!shapes.TryGetValue(designation.StringResult, out ShapeBase shape))
            {
                ed.WriteMessage($"\nUnknown shape: {designation.StringResult}");
                return;
            }
            ed.WriteMessage($"\n{shape.Designation}\n{shape.GetPropertiesDisplay()}");

            PromptPointResult point = ed.GetPoint("\nInsertion point: ");
            if (point.Status != PromptStatus.OK)
                return;
            PromptDoubleResult rotation = ed.GetAngle("\nRotation angle: ");
            if (rotation.Status != PromptStatus.OK)
                return;

            // A ShapeBase subclass with no case here throws NotSupportedException carrying its
            // Type.
            List<Polyline> outlines = shape switch
            {
                WShape w => WShapeBuilder.BuildSection(w),
                CShape c => CShapeBuilder.BuildSection(c),
                LShape l => LShapeBuilder.BuildSection(l),
                HSSShape h => HSSShapeBuilder.BuildSection(h),
                _ => throw new NotSupportedException(shape.Type),
            };
            GeometryHelper.TransformEntities(outlines, point.Value, rotation.Value);
            // Outlines come first and the label last, which is the order the entities are appended
            // in.
            var entities = new List<Entity>(outlines) { GeometryHelper.CreateLabel(shape.Designation, point.Value) };

            Database db = doc.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                var space = (BlockTableRecord)tr.GetObject(db.CurrentSpaceId, OpenMode.ForWrite);
                foreach (Entity entity in entities)
                {
                    space.AppendEntity(entity);
                    tr.AddNewlyCreatedDBObject(entity, true);
                }
                tr.Commit();
            }
        }
    }
}
