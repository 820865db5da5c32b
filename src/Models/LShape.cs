using System;

namespace SteelShapeInserter.Models
{
    /// <summary>
    /// Angle (L-Shape) steel section per AISC specifications.
    /// </summary>
    public class LShape : ShapeBase
    {
        /// <summary>
        /// Length of the vertical leg in inches.
        /// </summary>
        public double d { get; set; }

        /// <summary>
        /// Length of the horizontal leg in inches.
        /// </summary>
        public double b { get; set; }

        /// <summary>
        /// Leg thickness in inches.
        /// </summary>
        public double t { get; set; }

        /// <inheritdoc />
        public override string GetPropertiesDisplay()
        {
            return $"Leg (d): {d:F2} in\n" +
                   $"Leg (b): {b:F2} in\n" +
                   $"Thickness (t): {t:F3} in\n" +
                   $"Weight: {Weight:F1} lb/ft";
        }

        /// <summary>
        /// Creates an LShape instance from a CSV row.
        /// Expected columns: Type, Designation, d, b, t, Weight
        /// </summary>
        public static LShape FromCsvRow(string[] columns)
        {
            if (columns.Length < 6)
            {
                throw new ArgumentException(
                    $"Invalid CSV row: expected 6 columns, got {columns.Length}");
            }

            return new LShape
            {
                Type = columns[0].Trim(),
                Designation = columns[1].Trim(),
                d = ParseDouble(columns[2]),
                b = ParseDouble(columns[3]),
                t = ParseDouble(columns[4]),
                Weight = ParseDouble(columns[5]),
            };
        }
    }
}
