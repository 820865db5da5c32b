using System.Globalization;

namespace SteelShapeInserter.Models
{
    /// <summary>
    /// What every AISC steel section has, whatever its type.
    /// </summary>
    public abstract class ShapeBase
    {
        /// <summary>
        /// Shape type as the table names it: W, C, L or HSS.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// AISC designation, such as W12X26.
        /// </summary>
        public string Designation { get; set; }

        /// <summary>
        /// Nominal weight in lb/ft.
        /// </summary>
        public double Weight { get; set; }

        /// <summary>
        /// Returns a formatted multi-line string of key section properties
        /// suitable for display in the UI properties panel.
        /// </summary>
        public abstract string GetPropertiesDisplay();

        /// <summary>
        /// A blank or unparseable cell becomes 0.0 instead of throwing, so a bad row still loads
        /// and yields zero-size geometry downstream.
        /// </summary>
        protected static double ParseDouble(string value)
        {
            if (double.TryParse(value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double result))
            {
                return result;
            }
            return 0.0;
        }
    }
}
