// Stands in for AutoCAD's Autodesk.AutoCAD.DatabaseServices, which runs only inside AutoCAD.
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>An object of a drawing.</summary>
    public abstract class DBObject
    {
    }

    /// <summary>The handle of an object in a drawing.</summary>
    public struct ObjectId
    {
        internal ObjectId(DBObject target)
        {
            Target = target;
        }

        internal DBObject Target { get; }
    }

    /// <summary>How an object is opened.</summary>
    public enum OpenMode
    {
        /// <summary>To read it.</summary>
        ForRead,

        /// <summary>To change it.</summary>
        ForWrite,
    }

    /// <summary>A drawing: here only its current space, which keeps what is appended to it.</summary>
    public class Database
    {
        /// <summary>The space new entities go into.</summary>
        public ObjectId CurrentSpaceId { get; } = new ObjectId(new BlockTableRecord());

        /// <summary>Starts the transactions on this drawing.</summary>
        public TransactionManager TransactionManager { get; } = new TransactionManager();
    }

    /// <summary>Starts transactions.</summary>
    public class TransactionManager
    {
        /// <summary>Starts a transaction.</summary>
        public Transaction StartTransaction() => new Transaction();
    }

    /// <summary>A set of changes to a drawing; here every change is kept at once.</summary>
    public class Transaction : IDisposable
    {
        /// <summary>Opens the object the id names.</summary>
        public DBObject GetObject(ObjectId id, OpenMode mode) => id.Target;

        /// <summary>Puts a new object under this transaction.</summary>
        public void AddNewlyCreatedDBObject(DBObject obj, bool add)
        {
        }

        /// <summary>Keeps the changes.</summary>
        public void Commit()
        {
        }

        /// <summary>Ends the transaction.</summary>
        public void Dispose()
        {
        }
    }

    /// <summary>A space of a drawing, such as model space: the ids of its entities in the order appended.</summary>
    public class BlockTableRecord : DBObject, IEnumerable<ObjectId>
    {
        private readonly List<Entity> entities = new List<Entity>();

        /// <summary>Adds an entity to this space.</summary>
        public ObjectId AppendEntity(Entity entity)
        {
            entities.Add(entity);
            return new ObjectId(entity);
        }

        /// <summary>The ids of the entities in this space.</summary>
        public IEnumerator<ObjectId> GetEnumerator() => entities.ConvertAll(e => new ObjectId(e)).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>An object a drawing shows.</summary>
    public abstract class Entity : DBObject
    {
    }

    /// <summary>A lightweight polyline: straight segments through its vertices, in the order added.</summary>
    public class Polyline : Entity
    {
        private readonly List<Point2d> vertices = new List<Point2d>();

        /// <summary>Whether a segment joins the last vertex back to the first.</summary>
        public bool Closed { get; set; }

        /// <summary>The number of vertices.</summary>
        public int NumberOfVertices => vertices.Count;

        /// <summary>Inserts a vertex at the index; bulge and widths are not kept.</summary>
        public void AddVertexAt(int index, Point2d pt, double bulge, double startWidth, double endWidth)
        {
            vertices.Insert(index, pt);
        }

        /// <summary>The vertex at the index.</summary>
        public Point2d GetPoint2dAt(int index) => vertices[index];

        /// <summary>Moves every vertex by the matrix.</summary>
        public void TransformBy(Matrix3d transform)
        {
            for (int i = 0; i < vertices.Count; i++)
            {
                Point3d moved = new Point3d(vertices[i].X, vertices[i].Y, 0).TransformBy(transform);
                vertices[i] = new Point2d(moved.X, moved.Y);
            }
        }
    }

    /// <summary>A single line of text.</summary>
    public class DBText : Entity
    {
        /// <summary>The text.</summary>
        public string TextString { get; set; }

        /// <summary>The height of the letters.</summary>
        public double Height { get; set; }

        /// <summary>Where the text starts.</summary>
        public Point3d Position { get; set; }

        /// <summary>How the text aligns across.</summary>
        public TextHorizontalMode HorizontalMode { get; set; }

        /// <summary>How the text aligns up and down.</summary>
        public TextVerticalMode VerticalMode { get; set; }

        /// <summary>The point the text aligns to when it is not left aligned.</summary>
        public Point3d AlignmentPoint { get; set; }
    }

    /// <summary>How a text aligns across.</summary>
    public enum TextHorizontalMode
    {
        /// <summary>Centred on the alignment point.</summary>
        TextCenter,
    }

    /// <summary>How a text aligns up and down.</summary>
    public enum TextVerticalMode
    {
        /// <summary>Its bottom on the alignment point.</summary>
        TextBottom,
    }
}
