/*
 * Runs INSERTSTEEL end to end against the stub host: the typed answers are fed one per line
 * through a StringReader, the command line is captured in a StringWriter, and the current space is
 * read back afterwards. xUnit creates a new instance for each test, so every test starts with an
 * empty commandLine.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Xunit;

namespace SteelShapeInserter.Tests
{
    public class CommandTests
    {
        private readonly StringWriter commandLine = new StringWriter();

        private List<DBObject> InsertSteel(string typed)
        {
            var doc = new Document(new StringReader(typed), commandLine);
            Application.DocumentManager.MdiActiveDocument = doc;
            new Commands().InsertSteel();
            using Transaction tr = doc.Database.TransactionManager.StartTransaction();
            var space = (BlockTableRecord)tr.GetObject(doc.Database.CurrentSpaceId, OpenMode.ForRead);
            return space.Select(id => tr.GetObject(id, OpenMode.ForRead)).ToList();
        }

        [Fact]
        public void DrawsTheTypedShapeRotatedPlacedAndLabelled()
        {
            var drawn = InsertSteel("w12x26\n10,5\n90\n");

            Assert.Contains("Flange Thick (tf): 0.380 in", commandLine.ToString());
            Assert.Equal(2, drawn.Count);
            // The first W vertex, (−bf/2, −d/2) as GeometryTests shows, turns by 90° to (d/2,
            // −bf/2) and is then moved by (10,5).
            Assert.Equal((16.1, 1.755), GeometryTests.Vertices(Assert.IsType<Polyline>(drawn[0]))[0]);
            var label = Assert.IsType<DBText>(drawn[1]);
            Assert.Equal("W12X26", label.TextString);
            Assert.Equal(new Point3d(10, 5.25, 0), label.AlignmentPoint);
        }

        [Fact]
        public void AnUnknownDesignationDrawsNothingAndSaysSo()
        {
            Assert.Empty(InsertSteel("W99X1\n10,5\n90\n"));
            Assert.Contains("Unknown shape: W99X1", commandLine.ToString());
        }

        [Fact]
        public void ACancelledPromptDrawsNothing()
        {
            // The angle prompt reads end of input, gets Cancel, and the command returns before
            // opening its transaction.
            Assert.Empty(InsertSteel("HSS6X4X1/4\n10,5\n"));
        }
    }
}
