// Stands in for AutoCAD's Autodesk.AutoCAD.ApplicationServices, which runs only inside AutoCAD.
using System.IO;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;

namespace Autodesk.AutoCAD.ApplicationServices
{
    /// <summary>The running host.</summary>
    public static class Application
    {
        /// <summary>The open documents.</summary>
        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();
    }

    /// <summary>The open documents.</summary>
    public class DocumentCollection
    {
        /// <summary>The document the user works in.</summary>
        public Document MdiActiveDocument { get; set; }
    }

    /// <summary>An open drawing and its command line.</summary>
    public class Document
    {
        /// <summary>Opens an empty drawing with a command line on the input and output; the host makes it.</summary>
        public Document(TextReader input, TextWriter output)
        {
            Editor = new Editor(input, output);
            Database = new Database();
        }

        /// <summary>The command line.</summary>
        public Editor Editor { get; }

        /// <summary>The drawing.</summary>
        public Database Database { get; }
    }
}
