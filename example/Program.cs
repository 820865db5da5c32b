// Plays AutoCAD's part, and no more: one drawing on the console, a Command: prompt that runs the
// loaded plug-in's [CommandMethod] commands by name, and a list of what each command drew.
using System;
using System.Linq;
using System.Reflection;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

// Commands find the document through Application.DocumentManager, not through an argument.
var doc = new Document(Console.In, Console.Out);
Application.DocumentManager.MdiActiveDocument = doc;
// Public methods of the plug-in that carry CommandMethodAttribute are keyed by global name without
// regard to case, so insertsteel runs INSERTSTEEL; a repeated name makes ToDictionary throw.
var commands = Assembly.Load("SteelShapeInserter").GetTypes()
    .SelectMany(type => type.GetMethods())
    .Where(method => method.GetCustomAttribute<CommandMethodAttribute>() != null)
    .ToDictionary(method => method.GetCustomAttribute<CommandMethodAttribute>().GlobalName, StringComparer.OrdinalIgnoreCase);

Console.Write("Command: ");
// The loop ends at end of input, when ReadLine gives null; its third clause prints the prompt
// again, even after a skipped or unknown name.
for (string name; (name = Console.ReadLine()?.Trim()) != null; Console.Write("\nCommand: "))
{
    if (name.Length == 0)
        continue;
    if (!commands.TryGetValue(name, out MethodInfo command))
    {
        Console.Write($"Unknown command \"{name}\".");
        continue;
    }

    using Transaction tr = doc.Database.TransactionManager.StartTransaction();
    var space = (BlockTableRecord)tr.GetObject(doc.Database.CurrentSpaceId, OpenMode.ForRead);
    // Counting first makes the listing below show only what this command appended, since the space
    // lists ids in append order.
    int before = space.Count();
    // A static command runs without a target; otherwise a fresh instance is made, which needs a
    // parameterless constructor.
    command.Invoke(command.IsStatic ? null : Activator.CreateInstance(command.DeclaringType), null);
    foreach (DBObject drawn in space.Skip(before).Select(id => tr.GetObject(id, OpenMode.ForRead)))
    {
        if (drawn is Polyline outline)
        {
            var vertices = Enumerable.Range(0, outline.NumberOfVertices).Select(outline.GetPoint2dAt);
            Console.Write($"\nPolyline: {string.Join(" ", vertices.Select(p => $"({p.X:0.###},{p.Y:0.###})"))}");
        }
        else if (drawn is DBText text)
        {
            Console.Write($"\nText \"{text.TextString}\" at ({text.AlignmentPoint.X:0.###},{text.AlignmentPoint.Y:0.###}), height {text.Height}");
        }
    }
}
Console.WriteLine();
