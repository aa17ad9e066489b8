using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Autodesk.Revit.DB;
using Jalranix.ZALRERIO.Localization;
using Jalranix.ZALRERIO.Geometry;
using Jalranix.ZALRERIO.RevitGeometry;

namespace Jalranix.ZALRERIO.PrecastWall
{
    /// <summary>
    /// Represents details of wall and its connections.
    /// </summary>
    public class ItToDoWall : ItToDo
    {
        /// <summary>
        /// The wall must not be null, since its Document is read before the base constructor runs.
        /// The name is passed through to the base unchanged.
        /// </summary>
        public ItToDoWall(Wall wall, string sName)
            : base(wall.Document, sName)
        {
            this.wall = wall;
            this.connectionEdges = new List<ItConnectionEdge>();
            // Edges and connection pairs start as empty lists, so callers can add to them at once.
            // arrayNeighbours is not set here and stays null until assigned.
            listConnections = new List<Tuple<string, string>>();
        }

        /// <summary>
        /// Underlying wall class
        /// </summary>
        public Wall wall
        {
            get;set;
        }
        /// <summary>
        /// Underlying part class
        /// </summary>
        public Part part
        {
            // Reads the element held in elemInfo rather than the wall property. The cast throws
            // InvalidCastException when that element is not a Part, and gives null when it is
            // null.
            get { return (Part)this.elemInfo.elem; }
        }

        /// <summary>
        /// Type of connection on start point of wall. Topmost wall is connected with floor etc.
        /// </summary>
       public ConnectionPriority connectionTypeStart { get; set; }

        /// <summary>
        /// Type of connection on end point of wall. Topmost wall is connected with floor etc.
        /// </summary>
       public ConnectionPriority connectionTypeEnd { get; set; }

        /// <summary>
        /// Parallel walls with location to remove extra edge
        /// </summary>
        public List<KeyValuePair<ItGeLineSeg3d, bool>> arrayNeighbours { get; set; }

        /// <summary>
        /// Information about connections per edge
        /// </summary>
        public List<ItConnectionEdge> connectionEdges { get; set; }

        /// <summary>
        /// Height of gap between full height of wall and wall with negative offset
        /// </summary>
        public double gapInHeight { get; set; }

        /// <summary>
        /// Width of gap between full height of wall and wall with negative offset
        /// </summary>
        public double gapInWidth { get; set; }

        /// <summary>
        /// List of pairs to be used for connections in Shape Library
        /// </summary>
        public List<Tuple<string, string>> listConnections { get; set; }
    }


    /// <summary>
    /// Represents details of wall and its connections.
    /// </summary>
    public class ItToDoWallLF : ItToDoWall
    {
        /// <summary>
        /// Adds no state of its own; it builds exactly like ItToDoWall, and the separate type lets
        /// code tell the two kinds of wall apart.
        /// </summary>
        public ItToDoWallLF(Wall wall, string sName)
            : base(wall, sName)
        {
        }
    }

    /// <summary>
    /// Shared base for wall update steps; it only forwards the document and product type.
    /// </summary>
    public class ItUpdateWallBase : ItUpdate
    {
        public ItUpdateWallBase(Autodesk.Revit.DB.Document doc, ProductType productType)
            :   base(doc, productType)
        {
        }
    }

    public class ItUpdateWallPart : ItUpdateWallBase
    {
        public ItUpdateWallPart(Autodesk.Revit.DB.Document doc, ProductType productType)
            : base(doc, productType) {
        }
    }
}
