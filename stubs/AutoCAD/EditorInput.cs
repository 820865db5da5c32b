// Stands in for AutoCAD's Autodesk.AutoCAD.EditorInput, which runs only inside AutoCAD.
using System;
using System.Globalization;
using System.IO;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.EditorInput
{
    /// <summary>The command line: asks with a prompt, reads the typed answer a line at a time.</summary>
    public class Editor
    {
        private readonly TextReader input;
        private readonly TextWriter output;

        internal Editor(TextReader input, TextWriter output)
        {
            this.input = input;
            this.output = output;
        }

        /// <summary>Writes a message to the command line.</summary>
        public void WriteMessage(string message)
        {
            output.Write(message);
        }

        /// <summary>Asks for a text.</summary>
        public PromptResult GetString(string message)
        {
            string answer = Ask(message, out PromptStatus status);
            return new PromptResult(status, answer);
        }

        /// <summary>Asks for a point, typed as x,y or x,y,z.</summary>
        public PromptPointResult GetPoint(string message)
        {
            double[] xyz = AskNumbers(message, 2, 3, out PromptStatus status);
            return new PromptPointResult(status, xyz == null ? default : new Point3d(xyz[0], xyz[1], xyz.Length == 3 ? xyz[2] : 0));
        }

        /// <summary>Asks for an angle, typed in degrees and returned in radians.</summary>
        public PromptDoubleResult GetAngle(string message)
        {
            double[] degrees = AskNumbers(message, 1, 1, out PromptStatus status);
            return new PromptDoubleResult(status, degrees == null ? 0 : degrees[0] * Math.PI / 180.0);
        }

        private string Ask(string message, out PromptStatus status)
        {
            output.Write(message);
            string answer = input.ReadLine()?.Trim();
            status = answer == null ? PromptStatus.Cancel : answer.Length == 0 ? PromptStatus.None : PromptStatus.OK;
            return answer;
        }

        private double[] AskNumbers(string message, int fewest, int most, out PromptStatus status)
        {
            string answer = Ask(message, out status);
            if (status != PromptStatus.OK)
                return null;
            string[] parts = answer.Split(',');
            var numbers = new double[parts.Length];
            bool read = parts.Length >= fewest && parts.Length <= most;
            for (int i = 0; i < parts.Length; i++)
            {
                read &= double.TryParse(parts[i], NumberStyles.Float, CultureInfo.InvariantCulture, out numbers[i]);
            }
            if (!read)
            {
                status = PromptStatus.Error;
                return null;
            }
            return numbers;
        }
    }

    /// <summary>How a prompt ended.</summary>
    public enum PromptStatus
    {
        /// <summary>The user gave an answer.</summary>
        OK,

        /// <summary>The user pressed Enter with no answer.</summary>
        None,

        /// <summary>The user cancelled.</summary>
        Cancel,

        /// <summary>The answer could not be read.</summary>
        Error,
    }

    /// <summary>The outcome of a prompt for a text.</summary>
    public class PromptResult
    {
        internal PromptResult(PromptStatus status, string stringResult)
        {
            Status = status;
            StringResult = stringResult;
        }

        /// <summary>How the prompt ended.</summary>
        public PromptStatus Status { get; }

        /// <summary>The typed text.</summary>
        public string StringResult { get; }
    }

    /// <summary>The outcome of a prompt for a point.</summary>
    public class PromptPointResult : PromptResult
    {
        internal PromptPointResult(PromptStatus status, Point3d value) : base(status, null)
        {
            Value = value;
        }

        /// <summary>The point.</summary>
        public Point3d Value { get; }
    }

    /// <summary>The outcome of a prompt for a number or an angle.</summary>
    public class PromptDoubleResult : PromptResult
    {
        internal PromptDoubleResult(PromptStatus status, double value) : base(status, null)
        {
            Value = value;
        }

        /// <summary>The number.</summary>
        public double Value { get; }
    }
}
