using System;

namespace SteelShapeInserter.Models
{
    /// <summary>
    /// Channel (C-Shape) steel section per AISC specifications.
    /// </summary>
    public class CShape : ShapeBase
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

        /// <inheritdoc />
        public override string GetPropertiesDisplay()
        {
            return $"Depth (d): {d:F2} in\n" +
                   $"Flange Width (bf): {bf:F2} in\n" +
                   $"Flange Thick (tf): {tf:F3} in\n" +
                   $"Web Thick (tw): {tw:F3} in\n" +
                   $"Weight: {Weight:F1} lb/ft";
        }

        /// <summary>
        /// Creates a CShape instance from a CSV row.
        /// Expected columns: Type, Designation, d, bf, tf, tw, Weight
        /// </summary>
        public static CShape FromCsvRow(string[] columns)
        {
            if (columns.Length < 7)
            {
                throw new ArgumentException(
                    $"Invalid CSV row: expected 7 columns, got {columns.Length}");
            }

            return new CShape
            {
                Type = columns[0].Trim(),
                Designation = columns[1].Trim(),
                d = ParseDouble(columns[2]),
                bf = ParseDouble(columns[3]),
                tf = ParseDouble(columns[4]),
                tw = ParseDouble(columns[5]),
                Weight = ParseDouble(columns[6]),
            };
        }
    }
}
