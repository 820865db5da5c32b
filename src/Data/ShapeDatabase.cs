using System;
using System.Collections.Generic;
using System.IO;
using SteelShapeInserter.Models;

namespace SteelShapeInserter.Data
{
    /// <summary>
    /// Reads the AISC shape tables shipped beside the plug-in.
    /// </summary>
    public static class ShapeDatabase
    {
        /// <summary>
        /// Reads every CSV table in the folder, header row first, and returns the shapes by
        /// designation, matched without regard to case.
        /// </summary>
        public static Dictionary<string, ShapeBase> Load(string folder)
        {
            var shapes = new Dictionary<string, ShapeBase>(StringComparer.OrdinalIgnoreCase);
            foreach (string file in Directory.GetFiles(folder, "*.csv"))
            {
                string[] lines = File.ReadAllLines(file);
                for (int i = 1; i < lines.Length; i++)
                {
                    if (lines[i].Trim().Length == 0)
                        continue;

                    string[] columns = lines[i].Split(',');
                    ShapeBase shape = columns[0].Trim() switch
                    {
                        "W" => WShape.FromCsvRow(columns),
                        "C" => CShape.FromCsvRow(columns),
                        "L" => LShape.FromCsvRow(columns),
                        "HSS" => HSSShape.FromCsvRow(columns),
                        _ => throw new ArgumentException($"Unknown shape type in {file}: {columns[0]}"),
                    };
                    shapes[shape.Designation] = shape;
                }
            }
            return shapes;
        }
    }
}
