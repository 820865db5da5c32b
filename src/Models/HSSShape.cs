using System;

namespace SteelShapeInserter.Models
{
    /// <summary>
    /// Rectangular Hollow Structural Section (HSS) steel section per AISC specifications.
    /// </summary>
    public class HSSShape : ShapeBase
    {
        /// <summary>
        /// Overall height in inches.
        /// </summary>
        public double ht { get; set; }

        /// <summary>
        /// Overall width in inches.
        /// </summary>
        public double b { get; set; }

        /// <summary>
        /// Design wall thickness in inches.
        /// </summary>
        public double tdes { get; set; }

        /// <inheritdoc />
        public override string GetPropertiesDisplay()
        {
            return $"Height (ht): {ht:F2} in\n" +
                   $"Width (b): {b:F2} in\n" +
                   $"Wall Thick (tdes): {tdes:F3} in\n" +
                   $"Weight: {Weight:F1} lb/ft";
        }

        /// <summary>
        /// Creates an HSSShape instance from a CSV row.
        /// Expected columns: Type, Designation, ht, b, tdes, Weight
        /// </summary>
        public static HSSShape FromCsvRow(string[] columns)
        {
            if (columns.Length < 6)
            {
                throw new ArgumentException(
                    $"Invalid CSV row: expected 6 columns, got {columns.Length}");
            }

            return new HSSShape
            {
                Type = columns[0].Trim(),
                Designation = columns[1].Trim(),
                ht = ParseDouble(columns[2]),
                b = ParseDouble(columns[3]),
                tdes = ParseDouble(columns[4]),
                Weight = ParseDouble(columns[5]),
            };
        }
    }
}
