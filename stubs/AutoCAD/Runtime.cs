// Stands in for AutoCAD's Autodesk.AutoCAD.Runtime, which runs only inside AutoCAD.
using System;

namespace Autodesk.AutoCAD.Runtime
{
    /// <summary>Marks a method as a command the user types by its global name.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class CommandMethodAttribute : Attribute
    {
        /// <summary>Names the command.</summary>
        public CommandMethodAttribute(string globalName)
        {
            GlobalName = globalName;
        }

        /// <summary>The name the user types.</summary>
        public string GlobalName { get; }
    }
}
