/*
 * Checks that shape models format their property text, that FromCsvRow rejects too-short rows and
 * reads blank or unparseable cells as zero, and that ShapeDatabase.Load reads the shipped Data
 * tables for W, C, L and HSS shapes under a dot-decimal and a comma-decimal culture, with
 * designation keys matched regardless of case.
 */
using System;
using System.Globalization;
using System.IO;
using SteelShapeInserter.Data;
using SteelShapeInserter.Models;
using Xunit;

namespace SteelShapeInserter.Tests
{
    public class ModelTests
    {
        [Fact]
        public void WPropertiesShowDimensionsThicknessesToThreeDecimalsAndWeight()
        {
            var shape = new WShape { d = 12.2, bf = 6.49, tf = 0.38, tw = 0.23, Weight = 26 };

            // Depth and flange width show two decimals, thicknesses three and weight one, so tf
            // 0.38 must print as 0.380.
            Assert.Equal("Depth (d): 12.20 in\nFlange Width (bf): 6.49 in\nFlange Thick (tf): 0.380 in\n" +
                "Web Thick (tw): 0.230 in\nWeight: 26.0 lb/ft", shape.GetPropertiesDisplay());
        }

        [Fact]
        public void FromCsvRowRefusesAShortRow()
        {
            Assert.Throws<ArgumentException>(() => WShape.FromCsvRow(new string[10]));
            Assert.Throws<ArgumentException>(() => CShape.FromCsvRow(new string[6]));
            Assert.Throws<ArgumentException>(() => LShape.FromCsvRow(new string[5]));
            Assert.Throws<ArgumentException>(() => HSSShape.FromCsvRow(new string[5]));
        }

        [Fact]
        public void FromCsvRowReadsABlankOrBadCellAsZero()
        {
            // The fifth cell is a single space and the sixth is "x"; these feed tf and tw, which
            // must come out as 0 instead of throwing.
            var shape = WShape.FromCsvRow("W,W8X31,8.00,8.00, ,x,0.829,31,110,37.1,30.4".Split(','));

            Assert.Equal(0, shape.tf);
            Assert.Equal(0, shape.tw);
        }

        [Theory]
        [InlineData("en-US")]
        [InlineData("de-DE")]
        public void LoadReadsTheShippedTablesOfAllFourTypesInAnyCulture(string culture)
        {
            CultureInfo before = CultureInfo.CurrentCulture;
            // de-DE writes decimals with a comma, so reading "0.380" with the current culture
            // would give 380; the asserts below only pass if the tables are parsed
            // culture-independently.
            CultureInfo.CurrentCulture = new CultureInfo(culture);
            try
            {
                var shapes = ShapeDatabase.Load(Path.Combine(AppContext.BaseDirectory, "Data"));

                Assert.Equal(0.380, Assert.IsType<WShape>(shapes["w12x26"]).tf);
                Assert.Equal(0.379, Assert.IsType<CShape>(shapes["C10X20"]).tw);
                Assert.Equal(0.5, Assert.IsType<LShape>(shapes["L4X4X1/2"]).t);
                Assert.Equal(0.233, Assert.IsType<HSSShape>(shapes["HSS6X4X1/4"]).tdes);
                Assert.Equal("W12X26", shapes["w12x26"].Designation);
            }
            finally
            {
                // Restoring in finally keeps the changed culture from leaking into later tests on
                // the same thread, even when an assert fails.
                CultureInfo.CurrentCulture = before;
            }
        }
    }
}
