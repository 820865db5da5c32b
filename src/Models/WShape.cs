using System;

namespace SteelShapeInserter.Models
{
    /// <summary>
    /// Wide Flange (W-Shape) steel section per AISC specifications.
    /// </summary>
    public class WShape : ShapeBase
    {
        /// <summary>
        /// Depth of section in inches.
        /// </summary>
        public double d { get; set; }

        /// <summary>
        /// Flange width in inches.
        /// </summary>
        public double bf { get; set; }

        /// <summary>
        /// Flange thickness in inches.
        /// </summary>
        public double tf { get; set; }

        /// <summary>
        /// Web thickness in inches.
        /// </summary>
        public double tw { get; set; }

        /// <summary>
        /// Web toe-of-fillet distance k_des in inches.
        /// </summary>
        public double k_des { get; set; }

        /// <summary>
        /// Moment of inertia about major axis (Ix) in in^4.
        /// </summary>
        public double Ix { get; set; }

        /// <summary>
        /// Moment of inertia about minor axis (Iy) in in^4.
        /// </summary>
        public double Iy { get; set; }

        /// <summary>
        /// Section modulus about major axis (Zx) in in^3.
        /// </summary>
        public double Zx { get; set; }

        /// <summary>
        /// Returns a formatted multi-line string of key section properties
        /// suitable for display in the UI properties panel.
        /// </summary>
        public override string GetPropertiesDisplay()
        {
            // Thickness values get three decimals and the other dimensions two, because flange and
            // web thicknesses are small fractions of an inch where the third digit matters.
            return $"Depth (d): {d:F2} in\n" +
                   $"Flange Width (bf): {bf:F2} in\n" +
                   $"Flange Thick (tf): {tf:F3} in\n" +
                   $"Web Thick (tw): {tw:F3} in\n" +
                   $"Weight: {Weight:F1} lb/ft";
        }

        /// <summary>
        /// Creates a WShape instance from a CSV row.
        /// Expected columns: Type, Designation, d, bf, tf, tw, k_des, Weight, Ix, Iy, Zx
        /// </summary>
        public static WShape FromCsvRow(string[] columns)
        {
            // Eleven columns is the minimum; any extra columns past index 10 are ignored rather
            // than rejected.
            if (columns.Length < 11)
            {
                throw new ArgumentException(
                    $"Invalid CSV row: expected 11 columns, got {columns.Length}");
            }

            // Columns map by position, so reordering the table header breaks every field without
            // any error.
            return new WShape
            {
                Type = columns[0].Trim(),
                Designation = columns[1].Trim(),
                d = ParseDouble(columns[2]),
                bf = ParseDouble(columns[3]),
                tf = ParseDouble(columns[4]),
                tw = ParseDouble(columns[5]),
                k_des = ParseDouble(columns[6]),
                Weight = ParseDouble(columns[7]),
                Ix = ParseDouble(columns[8]),
                Iy = ParseDouble(columns[9]),
                Zx = ParseDouble(columns[10]),
            };
        }
    }
}
