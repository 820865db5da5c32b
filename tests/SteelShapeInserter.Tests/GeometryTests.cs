/*
 * Checks each section builder's outline vertex by vertex in local coordinates, then the
 * rotate-and-move step and the label placement. Vertices rounds every coordinate to nine decimals
 * so that tiny floating errors, such as those from the sine and cosine of π/2, don't break exact
 * tuple equality.
 */
using System;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using SteelShapeInserter.Geometry;
using SteelShapeInserter.Models;
using Xunit;

namespace SteelShapeInserter.Tests
{
    public class GeometryTests
    {
        /// <summary>
        /// Internal so that CommandTests can reuse it.
        /// </summary>
        internal static (double, double)[] Vertices(Polyline outline)
        {
            return Enumerable.Range(0, outline.NumberOfVertices)
                .Select(i => outline.GetPoint2dAt(i))
                .Select(p => (Math.Round(p.X, 9), Math.Round(p.Y, 9)))
                .ToArray();
        }

        [Fact]
        public void WOutlineIsACentredIWithInnerFlangeFacesTfInside()
        {
            // With bf 6 and d 12 the flanges span x ±3 and y ±6, the inner faces sit tf inside at
            // ±5.5, and the web faces lie at ±tw/2 = ±0.125.
            var outline = WShapeBuilder.BuildSection(new WShape { d = 12, bf = 6, tf = 0.5, tw = 0.25 }).Single();

            Assert.True(outline.Closed);
            Assert.Equal(new[]
            {
                (-3.0, -6.0), (3.0, -6.0), (3.0, -5.5), (0.125, -5.5), (0.125, 5.5), (3.0, 5.5),
                (3.0, 6.0), (-3.0, 6.0), (-3.0, 5.5), (-0.125, 5.5), (-0.125, -5.5), (-3.0, -5.5),
            }, Vertices(outline));
        }

        [Fact]
        public void COutlineHasItsWebBackAtXZeroAndScales()
        {
            // The second argument scales every dimension by 2: y reaches ±10, the flange tip
            // reaches 3·2 = 6, the inner faces sit at 10 − 1 = 9, and the web face at 0.25·2 =
            // 0.5.
            var outline = CShapeBuilder.BuildSection(new CShape { d = 10, bf = 3, tf = 0.5, tw = 0.25 }, 2).Single();

            Assert.True(outline.Closed);
            Assert.Equal(new[] { (0.0, -10.0), (6.0, -10.0), (6.0, -9.0), (0.5, -9.0), (0.5, 9.0), (6.0, 9.0), (6.0, 10.0), (0.0, 10.0) },
                Vertices(outline));
        }

        [Fact]
        public void LOutlineHasItsHeelAtTheOrigin()
        {
            var outline = LShapeBuilder.BuildSection(new LShape { d = 6, b = 4, t = 0.5 }).Single();

            Assert.True(outline.Closed);
            Assert.Equal(new[] { (0.0, 0.0), (4.0, 0.0), (4.0, 0.5), (0.5, 0.5), (0.5, 6.0), (0.0, 6.0) }, Vertices(outline));
        }

        [Fact]
        public void HssOutlineIsAnOuterAndAnInnerRectangle()
        {
            var outlines = HSSShapeBuilder.BuildSection(new HSSShape { ht = 6, b = 4, tdes = 0.25 });

            Assert.All(outlines, outline => Assert.True(outline.Closed));
            Assert.Equal(new[] { (-2.0, -3.0), (2.0, -3.0), (2.0, 3.0), (-2.0, 3.0) }, Vertices(outlines[0]));
            // The inner rectangle is inset by tdes: 2 − 0.25 = 1.75 and 3 − 0.25 = 2.75.
            Assert.Equal(new[] { (-1.75, -2.75), (1.75, -2.75), (1.75, 2.75), (-1.75, 2.75) }, Vertices(outlines[1]));
        }

        [Fact]
        public void TransformEntitiesRotatesAboutTheLocalOriginThenMoves()
        {
            var outlines = LShapeBuilder.BuildSection(new LShape { d = 6, b = 4, t = 0.5 });

            // A 90° turn maps (x, y) to (−y, x) before the move, so the leg tip (4, 0) becomes (0,
            // 4) and then (10, 9).
            GeometryHelper.TransformEntities(outlines, new Point3d(10, 5, 0), Math.PI / 2);

            Assert.Equal(new[] { (10.0, 5.0), (10.0, 9.0), (9.5, 9.0), (9.5, 5.5), (4.0, 5.5), (4.0, 5.0) }, Vertices(outlines[0]));
        }

        [Fact]
        public void CreateLabelCentresTheTextOneHeightAboveThePoint()
        {
            DBText label = GeometryHelper.CreateLabel("W12X26", new Point3d(10, 5, 0), 0.5);

            Assert.Equal(new Point3d(10, 5.5, 0), label.AlignmentPoint);
            Assert.Equal(TextHorizontalMode.TextCenter, label.HorizontalMode);
            Assert.Equal(TextVerticalMode.TextBottom, label.VerticalMode);
        }
    }
}
