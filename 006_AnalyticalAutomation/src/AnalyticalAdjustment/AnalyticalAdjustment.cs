/*
 * Adjusts analytical members (curves) and panels (surfaces) by turning each into a nodal element
 * whose end points or corners are Node objects, so elements that meet at the same spot share a
 * node. Adjust runs the rules in list order, and each geometric rule rebuilds the nodal elements
 * from the geometry the previous rule left. Level and grid rules move nodes onto target positions.
 * The element-to-element rule merges nearby nodes, with the higher weight from the priority set
 * pulling the lower. After nodes move, UpdateGeometries rebuilds curves and surfaces from node
 * points. The resulting geometry is then written back to the elements, or in preview only
 * returned.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Revit.GeometryConversion;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;
using DynamoServices;

using AnalyticalAutomation.AnalyticalElements;

namespace AnalyticalAutomation.AnalyticalAdjustment
{
    #region Analytical Adjustment (AnalyticalAdjustment.cs)

    /// <summary>
    /// All working state lives in static fields (Nodes, NodalElements, PreviousCurves,
    /// PreviousSurfaces), so every method here reads and writes the same lists, and one Adjust call
    /// fills them and clears them again.
    /// </summary>
    [RegisterForTrace]
    public static class AnalyticalAdjustment
    {
        #region Support Classes

        // NODE -------------------------------------------------------------------------------------------------------------------------------------

        [IsVisibleInDynamoLibrary(false)]
        internal class Node
        {
            /// <summary>
            /// The current position, changed in place by every snapping and merging step; elements
            /// read it when their geometry is rebuilt.
            /// </summary>
            public Point Point { get; set; }
            /// <summary>
            /// A separate point built from the coordinates at construction time. UpdateElements
            /// falls back to it when building geometry from the current position throws.
            /// </summary>
            public Point OriginalPoint { get; set; }
            /// <summary>
            /// Priority of the node. During node-to-node merging a node only moves toward nodes of
            /// equal or higher weight, and when coincident nodes are joined the higher weight
            /// survives.
            /// </summary>
            public double Weight { get; set; }
            /// <summary>
            /// True when at most one element uses the node, i.e. an end or corner not shared with
            /// anything else; ResolveFreeNodes moves only such nodes.
            /// </summary>
            public bool IsFreeNode => JoiningElements.Count <= 1;

            /// <summary>
            /// Elements that use this node. AddNode appends to it when a second element lands on
            /// the same point, and JoinNodes merges the lists of two nodes.
            /// </summary>
            public List<NodalElement> JoiningElements { get; set; } = new List<NodalElement>();

            /// <summary>
            /// The weight passed here is usually the element weight at build time; AddNode and
            /// UpdateWeight may change it later.
            /// </summary>
            public Node(Point point, double weight)
            {
                Point = point;
                OriginalPoint = Point.ByCoordinates(point.X, point.Y, point.Z);
                Weight = weight;
            }

            /// <summary>
            /// Squared Euclidean distance, compared elsewhere against the squared tolerance so no
            /// square root is needed; e.g. nodes at (0,0,0) and (0.3,0.4,0) give 0.25, which passes
            /// for a tolerance of 0.5 because 0.5² is also 0.25.
            /// </summary>
            public double DistanceSquared(Node otherNode) => Math.Pow(otherNode.Point.X - Point.X, 2) + Math.Pow(otherNode.Point.Y - Point.Y, 2) + Math.Pow(otherNode.Point.Z - Point.Z, 2);
            /// <summary>
            /// With exclusive false, any vertical joining element is enough; with exclusive true,
            /// every joining element must be vertical, and an empty element list then counts as
            /// true because All is true on an empty sequence.
            /// </summary>
            public bool HandlesVerticalElements(bool exclusive = false) => (!exclusive) ? JoiningElements.Any(n => IsElementVertical(n)) : (JoiningElements.All(n => IsElementVertical(n)));
            public bool HandlesHorizontalElements(bool exclusive = false) => (!exclusive) ? JoiningElements.Any(n => IsElementHorizontal(n)) : (JoiningElements.All(n => IsElementHorizontal(n)));

            /// <summary>
            /// Rebuilds the geometry of each joining element from its current node points. With
            /// outdatedOnly true, elements already flagged Updated are skipped, which
            /// UpdateGeometries relies on so that an element reached through several of its nodes
            /// is rebuilt only once per pass.
            /// </summary>
            public void UpdateElements(bool outdatedOnly = false)
            {
                foreach (var element in JoiningElements)
                {
                    if (!outdatedOnly || !element.Updated)
                    {
                        if (element is NodalCurve nCurve)
                        {
                            // The flag is set before the rebuild, so an element whose rebuild fell
                            // back to original points still counts as done for this pass.
                            element.Updated = true;

                            try
                            {
                                // Builds a straight line between the current end nodes; any curved
                                // shape of the member is replaced by a line here.
                                nCurve.Curve = Line.ByStartPointEndPoint(nCurve.StartNode.Point, nCurve.EndNode.Point);
                            }
                            catch
                            {
                                // If the current points cannot form a line, the curve is rebuilt
                                // from the nodes' original points instead of keeping its previous
                                // geometry.
                                nCurve.Curve = Line.ByStartPointEndPoint(nCurve.StartNode.OriginalPoint, nCurve.EndNode.OriginalPoint);
                            }
                        }
                        else if (element is NodalSurface nSurface)
                        {
                            element.Updated = true;

                            try
                            {
                                // Corner points in boundary order with duplicates removed;
                                // ByPerimeterPoints builds the panel surface from them in that
                                // order.
                                var nodePoints = nSurface.BoundaryNodes.Select(n => n.Point).Distinct().ToList();
                                nSurface.Surface = Surface.ByPerimeterPoints(nodePoints);
                            }
                            catch
                            {
                                // Same fallback as for curves: if the current corners cannot form
                                // a surface, the surface goes back to the nodes' original corner
                                // points.
                                var nodePoints = nSurface.BoundaryNodes.Select(n => n.OriginalPoint).Distinct().ToList();
                                nSurface.Surface = Surface.ByPerimeterPoints(nodePoints);
                            }
                        }
                    }
                }
            }
        }

        // NODAL ELEMENT --------------------------------------------------------------------------------------------------------------------------------

        [IsVisibleInDynamoLibrary(false)]
        internal class NodalElement
        {
            /// <summary>
            /// The analytical element this nodal element stands for; Adjust writes the final curve
            /// or surface back to it.
            /// </summary>
            public AnalyticalElement Element { get; set; }
            /// <summary>
            /// Element priority; UpdateWeight copies it onto the nodes, and ResolveGridsAdjustment,
            /// ResolveNodeToCurveRelations and ResolveNodeToSurfaceRelations order or filter
            /// elements by it.
            /// </summary>
            public double Weight { get; set; }

            /// <summary>
            /// Set true by NodalSurface and false by NodalCurve; code elsewhere uses it as the test
            /// for which subclass, and casts Element on that basis.
            /// </summary>
            public bool IsPlanar { get; set; }
            /// <summary>
            /// Pass flag for UpdateGeometries and Node.UpdateElements; cleared at the start of each
            /// geometry pass.
            /// </summary>
            public bool Updated { get; set; }

            /// <summary>
            /// For a curve this returns a new two-item list (start, end) on each call, so editing
            /// it does not change the curve; for a surface it returns the live BoundaryNodes list;
            /// any other type gives null.
            /// </summary>
            public List<Node> Nodes
            {
                get
                {
                    if (this is NodalCurve nCurve)
                        return new List<Node>() { nCurve.StartNode, nCurve.EndNode };
                    else if (this is NodalSurface nSurface)
                        return nSurface.BoundaryNodes;
                    else
                        return null;
                }
            }

            public NodalElement(AnalyticalElement element, double weight)
            {
                Element = element;
                Weight = weight;
            }

            /// <summary>
            /// Each public method forwards to a virtual hook that does nothing here; NodalCurve and
            /// NodalSurface override the hooks to act on their own nodes.
            /// </summary>
            public void UpdateNode(Node oldNode, Node newNode)
            {
                OnUpdateNode(oldNode, newNode);
            }
            protected virtual void OnUpdateNode(Node oldNode, Node newNode)
            {            
            }

            /// <summary>
            /// Sets the element weight and, through the hook, overwrites the weight of every node
            /// of the element, including nodes shared with other elements, so the last element to
            /// write a shared node decides its weight.
            /// </summary>
            public void UpdateWeight(double weight)
            {
                Weight = weight;
                OnUpdateWeight(weight);
            }

            protected virtual void OnUpdateWeight(double weight)
            {            
            }

            /// <summary>
            /// Only node positions change here; the element's curve or surface keeps its old shape
            /// until UpdateGeometries or UpdateElements rebuilds it.
            /// </summary>
            public void MoveNode(Node node, Point newPosition)
            { 
                OnMoveNode(node, newPosition);
            }
            protected virtual void OnMoveNode(Node node, Point newPosition)
            {            
            }

            /// <summary>
            /// Rebuilds every element joined at this element's nodes, not only this element.
            /// </summary>
            public void UpdateElement()
            {
                OnUpdateElement();
            }
            protected virtual void OnUpdateElement()
            {
            }
        }

        // NODAL CURVE ----------------------------------------------------------------------------------------------------------------------------------

        [IsVisibleInDynamoLibrary(false)]
        internal class NodalCurve : NodalElement
        {
            public Curve Curve { get; set; }
            public Node StartNode { get; set; }
            public Node EndNode { get; set; }

            /// <summary>
            /// The base constructor already sets Element and Weight. The curve comes from the
            /// previous rule's result when one is passed, otherwise from the member itself.
            /// </summary>
            public NodalCurve(AnalyticalMember element, double weight, Curve curve = null) : base(element, weight)
            {
                Element = element;
                Weight = weight;
                Curve = curve ?? element.Curve;

                // AddNode registers the end points in the static Nodes list and hands back an
                // existing node when one lies at almost the same point, so members meeting at an
                // end share one Node; Nodes must be prepared for this build before the constructor
                // runs.
                StartNode = AddNode(Curve.StartPoint, this, weight);
                EndNode = AddNode(Curve.EndPoint, this, weight);

                IsPlanar = false;
            }

            /// <summary>
            /// Swaps references from oldNode to newNode. The checks keep start and end distinct: if
            /// newNode is already the other end, the reference is left unchanged, so merging both
            /// ends of one member does not collapse it to a single node.
            /// </summary>
            protected override void OnUpdateNode(Node oldNode, Node newNode)
            {
                if (StartNode == oldNode)
                { 
                    if (newNode != EndNode) 
                        StartNode = newNode;
                }

                if (EndNode == oldNode)
                {
                    if (newNode != StartNode) 
                        EndNode = newNode;
                }
            }

            /// <summary>
            /// Overwrites both end weights even if a node is shared with a heavier element.
            /// </summary>
            protected override void OnUpdateWeight(double weight)
            {
                StartNode.Weight = weight;
                EndNode.Weight = weight;
            }

            /// <summary>
            /// A node that is neither the start nor the end is ignored.
            /// </summary>
            protected override void OnMoveNode(Node node, Point newPosition)
            {
                if (StartNode == node)
                    StartNode.Point = newPosition;

                if (EndNode == node)
                    EndNode.Point = newPosition;
            }

            /// <summary>
            /// Passes false for outdatedOnly, so every element joined at either end is rebuilt
            /// regardless of its Updated flag.
            /// </summary>
            protected override void OnUpdateElement()
            {
                StartNode.UpdateElements();
                EndNode.UpdateElements();
            }
        }

        // NODAL SURFACE --------------------------------------------------------------------------------------------------------------------------------

        [IsVisibleInDynamoLibrary(false)]
        internal class NodalSurface : NodalElement
        {
            public Surface Surface { get; set; }
            public List<Node> BoundaryNodes { get; set; } = new List<Node>();

            /// <summary>
            /// Each vertex of the surface becomes a corner node through AddNode, in vertex order,
            /// so panels and members touching a corner share the node.
            /// </summary>
            public NodalSurface(AnalyticalPanel element, double weight, Surface surface = null): base(element, weight)
            {
                Element = element;
                Surface = surface ?? element.Surface;
                Weight = weight;

                var vertices = Surface.Vertices.Select(v => v.PointGeometry);

                foreach (var v in vertices)
                {
                    var node = AddNode(v, this, weight);
                    BoundaryNodes.Add(node);
                }

                IsPlanar = true;
            }

            /// <summary>
            /// Replaces oldNode by newNode in the corner list, keeping the corner order.
            /// </summary>
            protected override void OnUpdateNode(Node oldNode, Node newNode)
            {
                var newBoundaryNodes = new List<Node>();

                for (int i = 0; i < BoundaryNodes.Count; i++)
                {
                    if (BoundaryNodes[i] == oldNode)
                        newBoundaryNodes.Add(newNode);
                    else
                        newBoundaryNodes.Add(BoundaryNodes[i]);
                }

                // A corner that was already newNode now appears twice; Distinct drops the repeat.
                // E.g. corners [A,B,C,D] with B replaced by C give [A,C,C,D], then [A,C,D]; a
                // triangle [A,B,C] with B replaced by C would give only [A,C].
                newBoundaryNodes = newBoundaryNodes.Distinct().ToList();

                // The replacement is applied only when at least three distinct corners remain;
                // otherwise the old boundary is kept.
                if (newBoundaryNodes.Count >= 3)
                    BoundaryNodes = newBoundaryNodes;
            }

            /// <summary>
            /// Every corner takes the new weight, even corners shared with other elements.
            /// </summary>
            protected override void OnUpdateWeight(double weight)
            {
                foreach (var node in BoundaryNodes)
                    node.Weight = weight;
            }

            /// <summary>
            /// Moves the matching corner by assigning the new point; the surface is rebuilt later
            /// from the corners.
            /// </summary>
            protected override void OnMoveNode(Node node, Point newPosition)
            {
                for (int i = 0; i < BoundaryNodes.Count; i++)
                {
                    if (BoundaryNodes[i] == node)
                        BoundaryNodes[i].Point = newPosition;
                }
            }

            /// <summary>
            /// Rebuilds every element joined at any corner of this panel, not only the panel
            /// itself.
            /// </summary>
            protected override void OnUpdateElement()
            {
                foreach (var node in BoundaryNodes)
                    node.UpdateElements();
            }
        }

        #endregion

        // =====================================================================================================================================================================================
        #region Helpers

        // ADJUSTMENT VARIABLES --------------------------------------------------------------------------------------------------------------

        static Dictionary<NodalCurve, List<Point>> PreviousCurves = new Dictionary<NodalCurve, List<Point>>();
        /// <summary>
        /// PreviousCurves and PreviousSurfaces hold copies of each element's node positions as they
        /// were when PrepareNodalElements built the element, in Nodes order (start then end, or
        /// corner order); ResolveFreeNodes measures how far joined nodes have moved against them.
        /// </summary>
        static Dictionary<NodalSurface, List<Point>> PreviousSurfaces = new Dictionary<NodalSurface, List<Point>>();

        /// <summary>
        /// The list of adjustment nodes.
        /// </summary>
        static List<Node> Nodes = new List<Node>();

        /// <summary>
        /// The list of nodal elements (nodal curves/surfaces).
        /// </summary>
        static List<NodalElement> NodalElements = new List<NodalElement>();

        /// <summary>
        /// The document from RevitShared, used by the level and grid rules to collect Level and
        /// Grid elements.
        /// </summary>
        static Autodesk.Revit.DB.Document Document => RevitShared.Document;

        // ADJUSTMENT HELPERS ----------------------------------------------------------------------------------------------------------------

        #region Node Management

        /// <summary>
        /// Add a node based on an analytical element, and return the newly created node.
        /// </summary>
        /// <param name="point">The node point.</param>
        /// <param name="element">The analytical element which the node belongs to.</param>
        /// <param name="weight">The analytical element stiffness.</param>
        static Node AddNode(Point point, NodalElement element, double weight)
        {
            // Linear scan for a node at almost the same point, so building n nodes costs on the
            // order of n² comparisons; the first match found wins.
            var existingVertex = Nodes.Where(n => n.Point.IsAlmostEqualTo(point)).FirstOrDefault();

            if (existingVertex == null)
            {
                // A new node starts with only this element in its joining list.
                Nodes.Add(new Node(point, weight) { JoiningElements = new List<NodalElement>() { element } });
                // The node just appended is the last item, so it is the one returned.
                return Nodes.Last();
            }
            else
            {
                // A shared node keeps the larger of its weight and the new one;
                // PrepareNodalElements builds everything with weight 0, so at build time weights
                // are equal until priorities are applied.
                if (existingVertex.Weight <= weight)
                    existingVertex.Weight = weight;

                existingVertex.JoiningElements.Add(element);

                return existingVertex;
            }
        }

        /// <summary>
        /// Join two nodes by assigning the joining node to a new node.
        /// </summary>
        /// <param name="joiningNode">The node to be substituted.</param>
        /// <param name="toNode">The new node.</param>
        static void JoinNodes(ref Node joiningNode, Node toNode)
        {
            // The surviving node takes over all elements of the replaced node; Distinct removes
            // elements both nodes already shared.
            toNode.JoiningElements.AddRange(joiningNode.JoiningElements);
            toNode.JoiningElements = toNode.JoiningElements.Distinct().ToList();

            // Every nodal element swaps its reference to the replaced node; the subclass hooks
            // decide whether the swap is applied.
            foreach (var element in NodalElements)
                element.UpdateNode(joiningNode, toNode);

            // The replaced node's slot is set to null instead of being removed, so index-based
            // loops over Nodes (JoinNodes() and ResolveNodeToNodeRelations) keep their positions;
            // callers compact the list afterwards.
            for (int i = 0; i < Nodes.Count(); i++)
            {
                if (Nodes[i] == joiningNode)
                {
                    Nodes[i] = null;
                    break;
                }
            }
        }

        /// <summary>
        /// Join all emerging coincident nodes, optimizing the adjustment node list.
        /// </summary>
        static void JoinNodes()
        {
            // Compares every pair of live nodes and merges those at almost the same point. The
            // Nodes[i] check inside the inner condition is needed because Nodes[i] itself can be
            // nulled during the inner loop when it is the weaker one.
            for (int i = 0; i < Nodes.Count; i++)
            {
                if (Nodes[i] != null)
                {
                    for (int j = 0; j < Nodes.Count; j++)
                    {
                        if (i != j && Nodes[i] != null && Nodes[j] != null && Nodes[i].Point.IsAlmostEqualTo(Nodes[j].Point))
                        {
                            // The heavier node survives; on equal weight Nodes[i] wins. E.g. nodes
                            // of weight 2 and 1 at one point leave the weight-2 node, and both
                            // elements then use it.
                            var strongerElement = Nodes[i].Weight >= Nodes[j].Weight ? Nodes[i] : Nodes[j];
                            var weakerElement = Nodes[i].Weight >= Nodes[j].Weight ? Nodes[j] : Nodes[i];

                            JoinNodes(ref weakerElement, strongerElement);
                        }
                    }
                }
            }

            // Removes the slots nulled by the merges, so indices into Nodes change after this
            // call.
            Nodes.RemoveAll(n => n == null);
        }

        /// <summary>
        /// Disjoin all nodes and associate each individual node to a nodal element.
        /// </summary>
        static void DisjoinNodes()
        {
            // Gives every element its own nodes with no sharing, built from the element's current
            // curve or surface rather than from old node points, so a move made on one element's
            // node cannot drag another element along.
            Nodes = new List<Node>();

            foreach (var element in NodalElements)
            {
                if (element is NodalCurve nCurve)
                {
                    var startNode = new Node(nCurve.Curve.StartPoint, nCurve.Weight) { JoiningElements = new List<NodalElement>() { nCurve } };
                    nCurve.StartNode = startNode;
                    Nodes.Add(startNode);

                    var endNode = new Node(nCurve.Curve.EndPoint, nCurve.Weight) { JoiningElements = new List<NodalElement>() { nCurve } };
                    nCurve.EndNode = endNode;
                    Nodes.Add(endNode);
                }
                else if (element is NodalSurface nSurface)
                {
                    nSurface.BoundaryNodes = new List<Node>();

                    // A panel's corners here are the start points of its perimeter curves in
                    // order, one per edge, and they take the panel's weight.
                    foreach (var p in nSurface.Surface.PerimeterCurves().Select(v => v.StartPoint))
                    {
                        var node = new Node(p, nSurface.Weight) { JoiningElements = new List<NodalElement>() { nSurface } };
                        nSurface.BoundaryNodes.Add(node);
                        Nodes.Add(node);
                    }
                }
            }
        }

        #endregion

        // ADJUSTMENT RESOLVERS --------------------------------------------------------------------------------------------------------------

        #region Adjustment Special Cases

        /// <summary>
        /// Resolve special nodal cases for better results.
        /// </summary>
        /// <param name="tolerance">The adjustment tolerance.</param>
        static void ResolveSpecialCases(double tolerance)
        {
            // Cache alignment to avoid conflicts while reading/writing
            DisjoinNodes();

            // 3. HORIZONTAL ELEMENTS ---

            var horizontalCurves = NodalElements.Where(n => IsElementHorizontal(n) && n is NodalCurve).Cast<NodalCurve>().ToList();

            // Horizontal members are grouped by weight and by the exact Z of their start node; ==
            // is used, so members whose heights differ by any amount fall into different groups.
            if (horizontalCurves.Count > 0)
            {
                var weights = horizontalCurves.Select(f => f.Weight).Distinct().ToList();
                var levels = horizontalCurves.Select(f => f.StartNode.Point.Z).Distinct().ToList();

                foreach (var weight in weights)
                {
                    foreach (var level in levels)
                    {
                        var curveSet = horizontalCurves.Where(f => f.Weight == weight && f.StartNode.Point.Z == level).ToList();

                        foreach (var curveA in curveSet)
                        {
                            foreach (var curveB in curveSet)
                            {
                                if (curveA != curveB)
                                {
                                    // Member B is lengthened by the tolerance at both ends and cut
                                    // against member A, so a gap of up to the tolerance between
                                    // B's end and A becomes an intersection point.
                                    var intersection = curveB.Curve.ExtendStart(tolerance).ExtendEnd(tolerance).Intersect(curveA.Curve);

                                    if (intersection.Length > 0)
                                    {
                                        // Only the first result is used, and only when it is a
                                        // point; an overlap that yields a curve is ignored.
                                        if (intersection.First() is Point closestPoint)
                                        {
                                            var pointChanged = false;

                                            // Only one end of B moves, start first. E.g. B from
                                            // (0,0) to (4.9,0) and A from (5,-2) to (5,2) at the
                                            // same height with tolerance 0.2: the hit is (5,0),
                                            // 0.1 from B's end, so B's end moves to (5,0); A's
                                            // ends are 2 away, so A stays and a T-junction forms.
                                            if (closestPoint.DistanceTo(curveB.StartNode.Point) <= tolerance)
                                            {
                                                curveB.StartNode.Point = closestPoint;
                                                pointChanged = true;
                                            }
                                            else if (closestPoint.DistanceTo(curveB.EndNode.Point) <= tolerance)
                                            {
                                                curveB.EndNode.Point = closestPoint;
                                                pointChanged = true;
                                            }

                                            if (pointChanged)
                                            {
                                                // B's line is rebuilt at once so later pairs in this
                                                // loop test the extended member.
                                                curveB.Curve = Line.ByStartPointEndPoint(curveB.StartNode.Point, curveB.EndNode.Point);

                                                // A's end is moved only when the hit point is also
                                                // near one of A's ends; A's curve itself is rebuilt
                                                // by UpdateGeometries at the end of this method.
                                                if (closestPoint.DistanceTo(curveA.StartNode.Point) <= tolerance)
                                                {
                                                    curveA.StartNode.Point = closestPoint;
                                                }
                                                else if (closestPoint.DistanceTo(curveA.EndNode.Point) <= tolerance)
                                                {
                                                    curveA.EndNode.Point = closestPoint;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // 4. VERTICAL ELEMENTS ---

            var verticalSurfaces = NodalElements.Where(n => IsElementVertical(n) && n is NodalSurface).Cast<NodalSurface>().ToList();

            // Vertical panels are grouped by weight only; a panel is only extended onto panels of
            // the same weight.
            if (verticalSurfaces.Count > 0)
            {
                var weights = verticalSurfaces.Select(f => f.Weight).Distinct().ToList();

                foreach (var weight in weights)
                {
                    var surfaceSet = verticalSurfaces.Where(f => f.Weight == weight).ToList();

                    foreach (var surfA in surfaceSet)
                    {
                        // The plane of panel A through its mid-parameter point and normal; B's
                        // edges are cut against this infinite plane.
                        var surfAPlane = Plane.ByOriginNormal(surfA.Surface.PointAtParameter(0.5, 0.5), surfA.Surface.NormalAtParameter(0.5, 0.5));

                        foreach (var surfB in surfaceSet)
                        {
                            if (surfA != surfB)
                            {
                                var changed = false;

                                // Only straight perimeter edges of B are tested, each lengthened
                                // by the tolerance at both ends.
                                foreach (var crv in surfB.Surface.PerimeterCurves())
                                {
                                    if (crv is Line line)
                                    {
                                        var intersection = line.ExtendStart(tolerance).ExtendEnd(tolerance).Intersect(surfAPlane);

                                        if (intersection.Any())
                                        {
                                            if (intersection.First() is Point closestPoint)
                                            {
                                                foreach (var node in surfB.BoundaryNodes)
                                                {
                                                    // A corner of B moves onto the hit point only when
                                                    // it is within tolerance of that point and the point
                                                    // is also within tolerance of panel A itself, not
                                                    // just of A's plane; at most one corner moves per
                                                    // edge because of the break.
                                                    if (closestPoint.DistanceTo(node.Point) <= tolerance && closestPoint.DistanceTo(surfA.Surface) <= tolerance)
                                                    {
                                                        node.Point = closestPoint;
                                                        changed = true;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                // B's surface is rebuilt from its corners with near-duplicate
                                // points dropped; if that throws, B keeps its previous surface
                                // while its corner nodes stay moved, and UpdateGeometries at the
                                // end of this method tries again.
                                if (changed)
                                {
                                    try
                                    {
                                        var points = new List<Point>();

                                        foreach (var p in surfB.BoundaryNodes.Select(n => n.Point))
                                        {
                                            if (!points.Any(p2 => p2.IsAlmostEqualTo(p)))
                                                points.Add(p);
                                        }

                                        surfB.Surface = Surface.ByPerimeterPoints(points);
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The nodes were split by DisjoinNodes; coincident ones are merged back here, with the
            // heavier node surviving, before all geometry is rebuilt.
            JoinNodes();
            UpdateGeometries();
        }

        /// <summary>
        /// Resolve nodal adjustment based on grid intersections.
        /// </summary>
        /// <param name="gridPoints">The points in which grids intersect.</param>
        /// <param name="gridCurves">The grid curves.</param>
        /// <param name="tolerance">The adjustment tolerance.</param>
        static void ResolveGridsAdjustment(List<Point> gridPoints, List<Curve> gridCurves, double tolerance)
        {
            // First pass: each node goes to the nearest grid intersection measured in plan (X and
            // Y only), keeping its own height; e.g. a node at (10.05, 4.98, 3) and an intersection
            // at (10, 5) give the candidate (10, 5, 3) at about 0.054, so with tolerance 0.1 it
            // moves. A shared node is checked once for each element that uses it.
            if (gridPoints.Count > 0)
            {
                foreach (var nodalElement in NodalElements)
                {
                    foreach (var node in nodalElement.Nodes)
                    {
                        var closestPoint = gridPoints.OrderBy(p => Math.Pow(p.X - node.Point.X, 2) + Math.Pow(p.Y - node.Point.Y, 2)).FirstOrDefault();
                        closestPoint = Point.ByCoordinates(closestPoint.X, closestPoint.Y, node.Point.Z);

                        if (closestPoint.DistanceTo(node.Point) <= tolerance)
                        {
                            nodalElement.MoveNode(node, closestPoint);
                        }
                    }
                }
                UpdateGeometries();
            }

            // Heavier elements are processed first, and since nodes are shared, lighter elements
            // later see nodes already moved by heavier ones.
            NodalElements = NodalElements.OrderByDescending(n => n.Weight).ToList();

            foreach (var nodalElement in NodalElements)
            {
                // Collects the element's edges: the member's curve, or every perimeter curve of a
                // panel.
                var gridPointsElement = new List<Curve>();

                if (nodalElement is NodalCurve nCurve)
                    gridPointsElement.Add(nCurve.Curve);
                else if (nodalElement is NodalSurface nSurface)
                    gridPointsElement = nSurface.Surface.PerimeterCurves().ToList();

                var gridsElement = new List<Point>();

                foreach (var curve in gridPointsElement)
                {
                    // An edge with start and end at almost the same X and Y is vertical; only
                    // members (not panels) use it, taking the nearest point on each grid line to
                    // the edge's plan position when it is within tolerance.
                    if (Math.Abs(curve.StartPoint.X - curve.EndPoint.X) < 0.001 && Math.Abs(curve.StartPoint.Y - curve.EndPoint.Y) < 0.001)
                    {
                        if (!nodalElement.IsPlanar)
                        {
                            var referencePoint = Point.ByCoordinates(curve.StartPoint.X, curve.StartPoint.Y, 0);

                            foreach (var gridCurve in gridCurves)
                            {
                                var closestPoint = gridCurve.ClosestPointTo(referencePoint);

                                if (closestPoint.DistanceTo(referencePoint) <= tolerance)
                                {
                                    gridsElement.Add(closestPoint);
                                }
                            }
                        }
                    }
                    else if (Math.Abs(curve.StartPoint.Z - curve.EndPoint.Z) < 0.001)
                    {
                        var planarCurve = curve.ExtendStart(tolerance).ExtendEnd(tolerance).Project(Plane.XY(), Vector.ZAxis()).First();

                        foreach (var gridCurve in gridCurves)
                        {
                            var intersections = gridCurve.Intersect(planarCurve);

                            if (intersections.Length > 0)
                            {
                                foreach (var intersection in intersections)
                                {
                                    if (intersection is Point intersectionPoint)
                                    {
                                        gridsElement.Add(intersectionPoint);
                                    }
                                }
                            }
                        }
                    }
                }

                // Second pass: each node of the element goes to the nearest candidate in plan,
                // keeping its height, when within tolerance.
                if (gridsElement.Count > 0)
                {
                    foreach (var node in nodalElement.Nodes)
                    {
                        var snappedPoint = gridsElement.OrderBy(p => Math.Pow(p.X - node.Point.X, 2) + Math.Pow(p.Y - node.Point.Y, 2)).First();
                        snappedPoint = Point.ByCoordinates(snappedPoint.X, snappedPoint.Y, node.Point.Z);

                        if (snappedPoint.DistanceTo(node.Point) <= tolerance)
                        {
                            nodalElement.MoveNode(node, snappedPoint);
                        }
                    }
                }

                // Third pass: each node is compared with the nearest point on each grid line, so
                // it can land anywhere along a grid, not only at an intersection; the node is
                // taken at Z 0 for this comparison and keeps its height when moved.
                foreach (var node in nodalElement.Nodes)
                {
                    gridsElement.Clear();

                    var nodeProjectedPoint = Point.ByCoordinates(node.Point.X, node.Point.Y);

                    foreach (var gridCurve in gridCurves)
                    {
                        var closestPoint = gridCurve.ClosestPointTo(nodeProjectedPoint);

                        if (closestPoint.DistanceTo(nodeProjectedPoint) <= tolerance)
                        {
                            gridsElement.Add(closestPoint);
                        }
                    }

                    if (gridsElement.Count != 0)
                    {
                        var snappedPoint = gridsElement.OrderBy(p => Math.Pow(p.X - node.Point.X, 2) + Math.Pow(p.Y - node.Point.Y, 2)).First();
                        snappedPoint = Point.ByCoordinates(snappedPoint.X, snappedPoint.Y, node.Point.Z);

                        if (snappedPoint.DistanceTo(node.Point) <= tolerance)
                            nodalElement.MoveNode(node, snappedPoint);
                    }
                }
            }

            UpdateGeometries();
        }

        #endregion

        #region Adjustment Resolve Core

        /// <summary>
        /// Resolve adjustment (node-to-node) based on nodes relationship.
        /// </summary>
        /// <param name="tolerance">The adjustment tolerance.</param>
        /// <param name="preserveElementsVerticality">Option to preserve elements verticality during the adjustment.</param>
        /// <param name="preserveElementsHorizontality">Option to preserve elements horizontality during the adjustment.</param>
        static void ResolveNodeToNodeRelations(double tolerance, bool preserveElementsVerticality, bool preserveElementsHorizontality)
        {
            // 1. ADJUST NODE TO NODE RELATIONS ---

            var tSquared = Math.Pow(tolerance, 2);

            // A deferred query: the distinct node weights in ascending order are recomputed from
            // the current Nodes list each time it is enumerated, so it follows merges made in the
            // loop below.
            var weights = Nodes.Select(n => n?.Weight).Distinct().OrderBy(w => w);

            // Index into Nodes that is advanced only when the current node survives; JoinNodes()
            // compacts the list, so after a merge the same index can hold the next node and must
            // be visited again, while a nulled slot is skipped on the following pass.
            var iterator = 0;

            while (iterator < Nodes.Count)
            {
                var slave = Nodes[iterator];

                if (slave == null)
                {
                    iterator++;
                    continue;
                }

                // Candidate targets are tried by weight from the lowest weight not below the
                // slave's, equal weight included, and within a weight the closest node comes
                // first.
                foreach (var weight in weights.Where(w => w >= slave.Weight).ToList())
                {
                    foreach (var master in Nodes.Where(n => n?.Weight == weight).OrderBy(n => n.DistanceSquared(slave)).ToList())
                    {
                        if (slave != null && master != null && master != slave)
                        {
                            // The first target within tolerance is handled and the search stops at
                            // the break below, so a node is attached to at most one target per
                            // visit.
                            if (master.DistanceSquared(slave) <= tSquared)
                            {
                                // With horizontality preserved, every node reachable through
                                // elements at the slave's height is moved: those within tolerance
                                // of the target take its position, the rest keep X and Y and take
                                // its height. E.g. slave at Z 2.98, target at Z 3.00, tolerance
                                // 0.05: the beam's far end at Z 2.98 is raised to 3.00 too.
                                if (preserveElementsHorizontality && slave.HandlesHorizontalElements())
                                {
                                    var chain = GetHorizontalChain(slave, slave.Point.Z, new List<NodalElement>());

                                    foreach (var node in chain)
                                    {
                                        node.Point = (node.DistanceSquared(master) <= tSquared) ?
                                            Point.ByCoordinates(master.Point.X, master.Point.Y, master.Point.Z) : 
                                            Point.ByCoordinates(node.Point.X, node.Point.Y, master.Point.Z);
                                    }

                                    // The target is given the slave's point so both are exactly at
                                    // the same spot before JoinNodes() merges them by weight.
                                    if (chain.Contains(slave))
                                        master.Point = slave.Point;

                                    JoinNodes();
                                }
                                else if (preserveElementsVerticality && slave.HandlesVerticalElements())
                                {
                                    // With verticality preserved, nodes stacked over the slave in
                                    // plan are moved: those within tolerance take the target's
                                    // position, the rest take its X and Y but keep their own
                                    // height, so columns stay vertical.
                                    var chain = GetVerticalChain(slave, slave.Point.X, slave.Point.Y, new List<NodalElement>());

                                    foreach (var node in chain)
                                    {
                                        node.Point = (node.DistanceSquared(master) <= tSquared) ?
                                            Point.ByCoordinates(master.Point.X, master.Point.Y, master.Point.Z) : 
                                            Point.ByCoordinates(master.Point.X, master.Point.Y, node.Point.Z);
                                    }

                                    if (chain.Contains(slave))
                                        master.Point = slave.Point;

                                    JoinNodes();
                                }
                                else
                                {
                                    // Plain merge: the target keeps its position and the slave is
                                    // replaced by it in every element.
                                    JoinNodes(ref slave, master);
                                }

                                break;
                            }
                        }
                    }

                    // Once the slave no longer exists as a live node, higher weights are not
                    // tried.
                    if (!IsNodeValid(slave))
                        break;
                }

                if (IsNodeValid(slave))
                    iterator++;
            }

            Nodes.RemoveAll(n => n == null);

            UpdateGeometries();
        }

        /// <summary>
        /// Resolve adjustment (node-to-curve) based on curves relationship.
        /// </summary>
        /// <param name="tolerance">The adjustment tolerance.</param>
        /// <param name="preserveElementsVerticality">Option to preserve elements verticality during the adjustment.</param>
        /// <param name="preserveElementsHorizontality">Option to preserve elements horizontality during the adjustment.</param>
        static void ResolveNodeToCurveRelations(double tolerance, bool preserveElementsVerticality, bool preserveElementsHorizontality)
        {
            // 2. ADJUST NODE TO CURVE RELATIONS ---

            foreach (var node in Nodes)
            {
                // Each node is tested against elements of equal or higher weight, lightest first,
                // and attached to the first one close enough.
                var adjustedNode = false;

                foreach (var nodalElement in NodalElements.Where(n => n.Weight >= node.Weight).OrderBy(n => n.Weight))
                {
                    if (nodalElement is NodalCurve nCurve)
                    {                       
                        // A distance of zero is excluded, so nodes already lying on the curve,
                        // including the member's own end nodes, are left alone. E.g. a node at (2,
                        // 0.03, 0) near a member from (0,0,0) to (5,0,0) with tolerance 0.05 moves
                        // to (2,0,0).
                        var distanceToCurve = node.Point.DistanceTo(nCurve.Curve);

                        if (distanceToCurve <= tolerance && distanceToCurve > 0)
                        {
                            node.Point = nCurve.Curve.ClosestPointTo(node.Point);
                            adjustedNode = true;
                            break;
                        }
                    }
                    else if (nodalElement is NodalSurface nSurface)
                    { 
                        // For a panel, every perimeter edge within tolerance gives a candidate,
                        // and the node goes to the nearest one.
                        var nsCurves = nSurface.Surface.PerimeterCurves();
                        var points = new List<Point>();

                        foreach (var nsCurve in nsCurves)
                        { 
                            var distanceToCurve = node.Point.DistanceTo(nsCurve);

                            if (distanceToCurve <= tolerance && distanceToCurve > 0)
                            {
                                points.Add(nsCurve.ClosestPointTo(node.Point));
                            }
                        }

                        if (points.Count != 0)
                        { 
                            node.Point = points.OrderBy(p => p.DistanceTo(node.Point)).First();
                            adjustedNode = true;
                            break;
                        }
                    }
                }

                // Only the node's point changed; its elements are rebuilt here, while the node
                // stays separate from the member it now touches.
                if (adjustedNode)
                    node.UpdateElements(false);
            }

            Nodes.RemoveAll(n => n == null);

            UpdateGeometries();

            // The moves can bring nodes within tolerance of each other, so a node-to-node pass
            // runs again.
            ResolveNodeToNodeRelations(tolerance, preserveElementsVerticality, preserveElementsHorizontality);
        }

        /// <summary>
        /// Resolve adjustment (node-to-surface) based on surfaces relationship.
        /// </summary>
        /// <param name="tolerance">The adjustment tolerance.</param>
        /// <param name="preserveElementsVerticality">Option to preserve elements verticality during the adjustment.</param>
        /// <param name="preserveElementsHorizontality">Option to preserve elements horizontality during the adjustment.</param>
        static void ResolveNodeToSurfaceRelations(double tolerance, bool preserveElementsVerticality, bool preserveElementsHorizontality)
        {
            // 3. ADJUST NODE TO SURFACE RELATIONS ---

            var nSurfaces = NodalElements.Where(n => n.IsPlanar).Select(n => n as NodalSurface);

            // The panel query is deferred and filtered again for each node; elements with IsPlanar
            // set are the panels, so the cast yields NodalSurface items.
            foreach (var node in Nodes)
            {
                var adjustedNode = false;

                // The node goes to the closest point on the first panel of equal or higher weight,
                // lightest first, that lies within tolerance; nodes already on a panel (distance
                // 0) are skipped.
                foreach (var nodalElement in nSurfaces.Where(n => n.Weight >= node.Weight).OrderBy(n => n.Weight))
                {
                    var distanceToCurve = node.Point.DistanceTo(nodalElement.Surface);

                    if (distanceToCurve <= tolerance && distanceToCurve > 0)
                    {
                        node.Point = nodalElement.Surface.ClosestPointTo(node.Point);
                        adjustedNode = true;
                        break;
                    }                  
                }

                if (adjustedNode)
                    node.UpdateElements(false);
            }

            Nodes.RemoveAll(n => n == null);

            UpdateGeometries();

            // As for curves, the projection can create new near-coincident nodes, so node-to-node
            // merging runs again.
            ResolveNodeToNodeRelations(tolerance, preserveElementsVerticality, preserveElementsHorizontality);
        }

        /// <summary>
        /// Resolve free nodes after adjusting a given nodal element.
        /// </summary>
        /// <param name="nodalElement">The nodal element which will have its free nodes adjusted.</param>
        static void ResolveFreeNodes(NodalElement nodalElement)
        {
            // 5. RESOLVE FREE NODES ---

            if (nodalElement is NodalCurve nCurve)
            {
                // A free start node follows the translation that the end node has taken since the
                // nodal elements were built, so a member attached at one end moves rigidly; e.g. an
                // end node moved by (0.1, 0, 0) shifts the free start by the same amount.
                var previousNodes = PreviousCurves[nCurve];

                // The start branch is checked first, so when both ends are free only the start
                // moves, following whatever the end did.
                if (nCurve.StartNode.IsFreeNode)
                {
                    var translation = (nCurve.EndNode.Point.X - previousNodes[1].X,
                                       nCurve.EndNode.Point.Y - previousNodes[1].Y,
                                       nCurve.EndNode.Point.Z - previousNodes[1].Z);

                    // For a vertical member the height change is dropped, so a free column end
                    // follows the plan movement only and keeps its own height.
                    if (IsElementVertical(nodalElement))
                        translation.Item3 = 0;

                    nCurve.StartNode.Point = Point.ByCoordinates(
                        nCurve.StartNode.Point.X + translation.Item1,
                        nCurve.StartNode.Point.Y + translation.Item2,
                        nCurve.StartNode.Point.Z + translation.Item3);
                }
                else if (nCurve.EndNode.IsFreeNode)
                {
                    // Mirror case: a free end follows the translation of a joined start, measured
                    // from the start position stored at build time.
                    var translation = (nCurve.StartNode.Point.X - previousNodes[0].X,
                                       nCurve.StartNode.Point.Y - previousNodes[0].Y,
                                       nCurve.StartNode.Point.Z - previousNodes[0].Z);

                    if (IsElementVertical(nodalElement))
                        translation.Item3 = 0;

                    nCurve.EndNode.Point = Point.ByCoordinates(
                        nCurve.EndNode.Point.X + translation.Item1,
                        nCurve.EndNode.Point.Y + translation.Item2,
                        nCurve.EndNode.Point.Z + translation.Item3);
                }
            }
            else if (nodalElement is NodalSurface nSurface)
            { 
                // Panels with no stored start positions are left unchanged.
                if (!PreviousSurfaces.Keys.Contains(nSurface))
                    return;
                var previousNodes = PreviousSurfaces[nSurface];

                // Stored positions are matched to corners by index, so when corners have been
                // merged and the counts differ the panel is skipped.
                if (previousNodes.Count != nSurface.BoundaryNodes.Count)
                    return;

                var translations = new List<(double, double, double)>();
                
                // Only joined corners that have actually moved give translations; free corners and
                // unmoved corners are ignored.
                for (int i = 0; i < previousNodes.Count; i++)
                {
                    if (!nSurface.BoundaryNodes[i].IsFreeNode && !nSurface.BoundaryNodes[i].Point.IsAlmostEqualTo(previousNodes[i]))
                        translations.Add((nSurface.BoundaryNodes[i].Point.X - previousNodes[i].X,
                                          nSurface.BoundaryNodes[i].Point.Y - previousNodes[i].Y,
                                          nSurface.BoundaryNodes[i].Point.Z - previousNodes[i].Z));
                }

                // No joined corner moved, so the free corners stay where they are.
                if (translations.Count == 0)
                    return;

                var translation = translations.First();

                // For a horizontal panel all moved corners must share the same height change
                // within 0.001, otherwise nothing is done; only that height change is applied.
                // E.g. two supported corners raised by 0.02 raise the free corners by 0.02.
                if (IsElementHorizontal(nodalElement))
                {
                    if (translations.Count(t => Math.Abs(t.Item3 - translation.Item3) < 0.001) != translations.Count)
                        return;

                    translation.Item1 = 0;
                    translation.Item2 = 0;
                }
                else if (IsElementVertical(nodalElement))
                {
                    // For a vertical panel all moved corners must share the same plan shift within
                    // 0.001, otherwise nothing is done.
                    if (translations.Count(t => Math.Abs(t.Item1 - translation.Item1) < 0.001 && Math.Abs(t.Item2 - translation.Item2) < 0.001) != translations.Count)
                        return;

                    var normal = nSurface.Surface.NormalAtParameter(0.5, 0.5);
                    var translationVector = Vector.ByCoordinates(translation.Item1, translation.Item2, 0);

                    // The normal turned 90° about Z lies along the panel in plan; a shift parallel
                    // to it slides the wall within its own plane, and that case is skipped.
                    if (translationVector.IsParallel(normal.Rotate(Vector.ZAxis(), 90)))
                        return;

                    // Keeps only the part of the plan shift along the normal: (t·n)/|n|² times n.
                    // E.g. normal (1,0,0) and shift (0.03,0.04) give 0.03, so the free corners
                    // move by (0.03,0,0) and the in-plane part is dropped.
                    var mag = (translationVector.X * normal.X + translationVector.Y * normal.Y) / Math.Pow(normal.Length, 2);
                    translation.Item1 = mag * normal.X;
                    translation.Item2 = mag * normal.Y;
                    translation.Item3 = 0;
                }
                else
                {
                    // For a sloped panel all moved corners must share the same full translation
                    // within 0.001, and that translation is applied unchanged.
                    if (translations.Count(t => Math.Abs(t.Item1 - translation.Item1) < 0.001 && Math.Abs(t.Item2 - translation.Item2) < 0.001 && Math.Abs(t.Item3 - translation.Item3) < 0.001) != translations.Count)
                        return;
                }

                // Only free corners move, each by the same translation.
                foreach (var node in nSurface.BoundaryNodes.Where(n => n.IsFreeNode))
                { 
                    node.Point = Point.ByCoordinates(
                                 node.Point.X + translation.Item1,
                                 node.Point.Y + translation.Item2,
                                 node.Point.Z + translation.Item3);
                }
            }
        }

        /// <summary>
        /// Resolve free nodes adjustment after the whole adjustment proccess.
        /// </summary>
        static void ResolveFreeNodes()
        {        
            // Runs the free-node step for every element, then rebuilds all geometry once.
            foreach (var nodalElement in NodalElements)
                ResolveFreeNodes(nodalElement);

            UpdateGeometries();
        }

        #endregion

        #region Geometry Checkers

        /// <summary>
        /// Evaluate if a given node has already been marked as inexistent.
        /// </summary>
        /// <param name="node">The node to be evaluated.</param>
        static bool IsNodeValid(Node node)
        { 
            // A node counts as present when any live node has the same weight and almost the same
            // point; identity is not compared, so a node merged into an equal-weight node at the
            // same spot still counts as present.
            if (node == null)
                return false;

            foreach (var n in Nodes)
            {
                if (n != null && n.Weight == node.Weight && n.Point.IsAlmostEqualTo(node.Point))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Evaluate if a given nodal element is vertical.
        /// </summary>
        static bool IsElementVertical(NodalElement nodalElement)
        {
            // Fixed coordinate tolerance for the verticality test, separate from the rule
            // tolerance.
            var tolerance = 0.0001;

            if (nodalElement is NodalCurve nCurve)
            {
                var line = nCurve.Curve;

                // Only straight members count: both ends must share X and Y within the tolerance,
                // so arcs and other curves are never vertical.
                if (line is Line && Math.Abs(line.StartPoint.X - line.EndPoint.X) < tolerance && Math.Abs(line.StartPoint.Y - line.EndPoint.Y) < tolerance)
                    return true;
            }
            else if (nodalElement is NodalSurface nSurface)
            {
                var surface = nSurface.Surface;

                var normal = surface.NormalAtParameter(0.5, 0.5);

                // A vertical panel has a horizontal normal; the normal at the mid parameters must
                // have |Z| no more than 0.0001.
                if (Math.Abs(normal.Z) > tolerance)
                    return false;

                var vertices = surface.Vertices.Select(v => v.PointGeometry);

                foreach (var v in vertices)
                { 
                    // The normal at every vertex must match the mid normal, which excludes curved
                    // or twisted panels.
                    if (!surface.NormalAtPoint(v).IsAlmostEqualTo(normal))
                        return false;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Evaluate if a given nodal element is horizontal.
        /// </summary>
        static bool IsElementHorizontal(NodalElement nodalElement)
        {
            var tolerance = 0.0001;

            if (nodalElement is NodalCurve nCurve)
            {
                var line = nCurve.Curve;

                // Straight members whose end heights match within the tolerance are horizontal.
                if (line is Line && Math.Abs(line.StartPoint.Z - line.EndPoint.Z) < tolerance)
                    return true;
            }
            else if (nodalElement is NodalSurface nSurface)
            {
                var surface = nSurface.Surface;

                var normal = surface.NormalAtParameter(0.5, 0.5);
                
                // The normal's Z must be 1 within the tolerance, so a panel whose normal points
                // down (Z = −1) gives |1 − (−1)| = 2 and is not treated as horizontal.
                if (Math.Abs(1 - normal.Z) > tolerance)
                    return false;

                var vertices = surface.Vertices.Select(v => v.PointGeometry);

                foreach (var v in vertices)
                {
                    if (!surface.NormalAtPoint(v).IsAlmostEqualTo(normal))
                        return false;
                }

                return true;
            }

            return false;
        }

        #endregion

        #region Topologic Queries

        /// <summary>
        /// Solve a "vertical chain" of nodes, or in other words the collection of nodes which are connected by curves that belong to a vertical line
        /// relative to the base node. The nodal position is resolved using the x-y position of the base node so that all retrieved nodes will be in
        /// the same x-y position.
        /// </summary>
        /// <param name="node">The base node.</param>
        /// <param name="x">The x-position of the node.</param>
        /// <param name="y">The y-position of the node.</param>
        /// <param name="inspected">The collection of inspected nodes to avoid infinite loops.</param>
        static List<Node> GetVerticalChain(Node node, double x, double y, List<NodalElement> inspected)
        {
            // Walks from the node through its elements and collects every node at the same X and Y
            // within 0.0001, recursing from each one found. The inspected list is shared by all
            // recursive calls, so each element is visited once and cycles end.
            var collection = new List<Node>();

            foreach (var nodalElement in node.JoiningElements)
            {
                if (!inspected.Contains(nodalElement))
                {
                    inspected.Add(nodalElement);

                    foreach (var n in nodalElement.Nodes)
                    {
                        if (Math.Abs(x - n.Point.X) <= 0.0001 && Math.Abs(y - n.Point.Y) <= 0.0001)
                        {
                            collection.Add(n);
                            // The base node itself is usually collected too, because its own
                            // element lists it among its nodes.
                            collection.AddRange(GetVerticalChain(n, x, y, inspected));
                        }
                    }
                }
            }

            // Distinct removes nodes reached through more than one element.
            return collection.Distinct().ToList();
        }

        /// <summary>
        /// Solve a "horizontal chain" of nodes, or in other words the collection of nodes which are connected by curves that belong to a horizontal line
        /// relative to the base node. The nodal position is resolved using the z position of the base node so that all retrieved nodes will be in
        /// the same z position.
        /// </summary>
        /// <param name="node">The base node.</param>
        /// <param name="z">The z-position of the node.</param>
        /// <param name="inspected">The collection of inspected nodes to avoid infinite loops.</param>
        static List<Node> GetHorizontalChain(Node node, double z, List<NodalElement> inspected)
        {
            // Same walk as GetVerticalChain but matching height: every node at the same Z within
            // 0.0001 that is reachable through elements is collected.
            var collection = new List<Node>();

            foreach (var nodalElement in node.JoiningElements)
            {
                if (!inspected.Contains(nodalElement))
                {
                    inspected.Add(nodalElement);

                    foreach (var n in nodalElement.Nodes)
                    {
                        if (Math.Abs(z - n.Point.Z) <= 0.0001)
                        {
                            collection.Add(n);
                            collection.AddRange(GetHorizontalChain(n, z, inspected));
                        }
                    }
                }
            }

            return collection.Distinct().ToList();
        }
        #endregion

        #region Adjustment Finalization

        /// <summary>
        /// Update elements geometry based on the nodes position.
        /// </summary>
        static void UpdateGeometries()
        {
            // Clears every element's flag, then lets each node rebuild its outdated elements, so
            // each element reached from a node in Nodes is rebuilt exactly once from the current
            // node points; an element none of whose nodes is in Nodes is not rebuilt.
            NodalElements.ForEach(n => n.Updated = false);

            foreach (var node in Nodes)
                node.UpdateElements(true);
        }
        #endregion

        #endregion
        // =====================================================================================================================================================================================

        // BUILD -----------------------------------------------------------------------------------------------------------------------------
        
        /// <summary>
        /// (Re)build the nodal elements and the adjustment nodes.
        /// </summary>
        /// <param name="analyticalElements">The analytical elements.</param>
        static void PrepareNodalElements(List<AnalyticalElement> analyticalElements)
        {
            // Without a priority set every element keeps weight 0.
            PrepareNodalElements(analyticalElements, null);
        }

        /// <summary>
        /// (Re)build the nodal elements and the adjustment nodes.
        /// </summary>
        /// <param name="analyticalElements">The analytical elements.</param>
        /// <param name="prioritySet">The previously defined adjustment priority set.</param>
        static void PrepareNodalElements(List<AnalyticalElement> analyticalElements, AdjustmentPrioritySet prioritySet)
        {
            // If preadjusted, keep the adjusted geometry
            var preadjusted = new Dictionary<AnalyticalElement, Curve>();
            // On a second rule in the same Adjust call, NodalElements still holds the previous
            // rule's result; its curves and surfaces are saved here by element so the new nodal
            // elements start from the adjusted shapes. Add throws if one analytical element
            // appears twice.
            var presurfaced = new Dictionary<AnalyticalElement, Surface>();

            if (NodalElements.Count > 0)
            {   
                foreach (var nodalElement in NodalElements)
                {
                    if (nodalElement is NodalCurve nCurve)
                        preadjusted.Add(nCurve.Element, nCurve.Curve);
                    else if (nodalElement is NodalSurface nSurface)
                        presurfaced.Add(nSurface.Element, nSurface.Surface);
                }
            }

            // Clears all shared state before rebuilding; AddNode in the constructors below depends
            // on Nodes being empty at this point.
            Nodes.Clear();
            NodalElements.Clear();
            PreviousCurves.Clear();
            PreviousSurfaces.Clear();

            foreach (var analyticalElement in analyticalElements)
            {
                if (analyticalElement is AnalyticalMember nMember)
                {
                    // The nodes are made at the adjusted geometry, so that the next rule moves them from there.
                    var nCurve = new NodalCurve(nMember, 0, preadjusted.ContainsKey(analyticalElement) ? preadjusted[analyticalElement] : null);

                    // Elements are added to NodalElements only after their nodes are made, so
                    // NodalElements and Nodes stay in step.
                    NodalElements.Add(nCurve);

                    // Stores fresh copies of the start and end positions, in that order, for
                    // ResolveFreeNodes.
                    PreviousCurves.Add(nCurve, new List<Point>());

                    foreach (var n in nCurve.Nodes.Select(n => n.Point))
                    {
                        PreviousCurves[nCurve].Add(Point.ByCoordinates(n.X, n.Y, n.Z));
                    }
                }
                else if (analyticalElement is AnalyticalPanel nPanel)
                { 
                    var nSurface = new NodalSurface(nPanel, 0, presurfaced.ContainsKey(analyticalElement) ? presurfaced[analyticalElement] : null);

                    NodalElements.Add(nSurface);

                    // Stores fresh copies of the corner positions in corner order, matched to
                    // corners by index later.
                    PreviousSurfaces.Add(nSurface, new List<Point>());

                    foreach (var n in nSurface.Nodes.Select(n => n.Point))
                    {
                        PreviousSurfaces[nSurface].Add(Point.ByCoordinates(n.X, n.Y, n.Z));
                    }
                }
            }

            // AFTER NODAL ELEMENT BUILDING ---

            if (prioritySet == null) return;

            // Front priorities get weights 1, 2, 3… and back priorities −1, −2, −3… in list order,
            // while unmatched elements stay at 0. E.g. [bring category, bring elements, send box]
            // gives 1, 2 and −1, so a later front priority beats an earlier one, and an element
            // hit by several priorities keeps the last weight written.
            double priorityCounter = 0;
            double removePriorityCounter = 0;

            foreach (var priority in prioritySet.AdjustmentPriorities)
            {
                switch (priority.Type)
                {
                    case AdjustmentPriorityType.BringElementsToFront:
                    case AdjustmentPriorityType.SendElementsToBack:

                        double priorityElementWeight;

                        if (priority.Type == AdjustmentPriorityType.BringElementsToFront)
                        {
                            priorityCounter += 1;
                            priorityElementWeight = priorityCounter;
                        }
                        else
                        {
                            removePriorityCounter -= 1;
                            priorityElementWeight = removePriorityCounter;
                        }

                        foreach (var e in priority.Elements)
                        { 
                            // Elements are matched by their InternalElement, so several nodal
                            // elements for the same underlying element all take the weight.
                            foreach (var nodalElement in NodalElements.Where(x => x.Element.InternalElement == e.InternalElement))
                            { 
                                nodalElement.UpdateWeight(priorityElementWeight);
                            }
                        }

                        break;
                    case AdjustmentPriorityType.BringCategoryToFront:
                    case AdjustmentPriorityType.SendCategoryToBack:

                        double priorityCategoryWeight;

                        if (priority.Type == AdjustmentPriorityType.BringCategoryToFront)
                        {
                            priorityCounter += 1;
                            priorityCategoryWeight = priorityCounter;
                        }
                        else
                        {
                            removePriorityCounter -= 1;
                            priorityCategoryWeight = removePriorityCounter;
                        }

                        foreach (var nodalElement in NodalElements)
                        {
                            // IsPlanar decides whether Element is cast to a panel or a member
                            // before its structural role is compared with the priority's role.
                            if (nodalElement.IsPlanar && (((AnalyticalPanel)nodalElement.Element).InternalAnalyticalPanel.StructuralRole == priority.StructuralRole))
                            {
                                nodalElement.UpdateWeight(priorityCategoryWeight);
                            }
                            else if (!nodalElement.IsPlanar && (((AnalyticalMember)nodalElement.Element).InternalAnalyticalMember.StructuralRole == priority.StructuralRole))
                            {
                                nodalElement.UpdateWeight(priorityCategoryWeight);
                            }
                        }
                        break;
                    case AdjustmentPriorityType.BringBoundingBoxToFront:
                    case AdjustmentPriorityType.SendBoundingBoxToBack:

                        double priorityBoundingBoxWeight;

                        if (priority.Type == AdjustmentPriorityType.BringBoundingBoxToFront)
                        {
                            priorityCounter += 1;
                            priorityBoundingBoxWeight = priorityCounter;
                        }
                        else
                        {
                            removePriorityCounter -= 1;
                            priorityBoundingBoxWeight = removePriorityCounter;
                        }

                        foreach (var nodalElement in NodalElements)
                        {
                            if (nodalElement is NodalCurve nCurve)
                            {
                                // Inclusive mode needs both ends of the member inside the box;
                                // otherwise any contact between the member and the box's cuboid is
                                // enough.
                                if (priority.InclusiveBoundingBox)
                                {
                                    if (priority.BoundingBox.Contains(nCurve.Curve.StartPoint) && priority.BoundingBox.Contains(nCurve.Curve.EndPoint))
                                        nCurve.UpdateWeight(priorityBoundingBoxWeight);
                                }
                                else
                                {
                                    if (priority.BoundingBox.ToCuboid().DoesIntersect(nCurve.Curve))
                                        nCurve.UpdateWeight(priorityBoundingBoxWeight);
                                }
                            }
                            else if (nodalElement is NodalSurface nSurface)
                            {
                                // Inclusive mode needs every corner of the panel inside the box;
                                // otherwise the panel only has to touch the box's cuboid.
                                if (priority.InclusiveBoundingBox)
                                {
                                    var allIncluded = true;

                                    foreach (var node in nSurface.BoundaryNodes)
                                    {
                                        if (!priority.BoundingBox.Contains(node.Point))
                                        {
                                            allIncluded = false;
                                            break;
                                        }
                                    }

                                    if (allIncluded)
                                        nSurface.UpdateWeight(priorityBoundingBoxWeight);
                                }
                                else
                                {
                                    if (priority.BoundingBox.ToCuboid().DoesIntersect(nSurface.Surface))
                                        nSurface.UpdateWeight(priorityBoundingBoxWeight);
                                }
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        #region Analytical Adjustment (Main)

        /// <summary>
        /// Adjust a given analytical stick model to be consistent with a set of rules.
        /// </summary>
        /// <param name="analyticalElements">Input analytical elements to be adjusted.</param>
        /// <param name="ruleSet">A compatible adjustment ruleset.</param>
        /// <param name="preview">Display the analytical elements without altering the model.</param>
        /// <exception cref="ArgumentException"></exception>
        [MultiReturn(new[] { "AnalyticalElements", "TargetGeometry" })]        
        public static Dictionary<string, object> Adjust(List<AnalyticalElement> analyticalElements, object ruleSet, bool preview = false)
        {
            // With no elements or no rule set, the elements are returned untouched with empty
            // target geometry, and no shared state is touched.
            if (analyticalElements == null || ruleSet == null)
            {
                return new Dictionary<string, object>()
                {
                    { "AnalyticalElements", analyticalElements },
                    { "TargetGeometry", new List<object>() }
                };
            }

            // PRE PROCESSING ---

            AdjustmentRuleSet actualRuleSet;

            // A single rule is wrapped into a one-rule set; any other object type throws.
            if (ruleSet is AdjustmentRuleSet ruleSetAsElement)
                actualRuleSet = ruleSetAsElement;
            else if (ruleSet is AdjustmentRule ruleSetAsRule)
            {
                actualRuleSet = new AdjustmentRuleSet() { AdjustmentRules = new List<AdjustmentRule> { ruleSetAsRule } };
            }
            else throw new ArgumentException();           
            

            // ADJUSTMENT RULE PROCESSING ---
            var enableMiddleConnectionsToCurves = false;
            // These flags only take effect when an ElementToElement rule runs, and are read at
            // that moment, so an enable or disable rule must come before the ElementToElement rule
            // it should affect.
            var enableMiddleConnectionsToSurfaces = false;
            var preserveVerticality = false;
            var preserveHorizontality = false;

            // Holds one curve per member and one list of perimeter curves per panel, in
            // NodalElements order.
            List<object> targetGeometry = new List<object>();

            // Rules run in list order; each geometric rule rebuilds the nodal elements starting
            // from the shapes the previous rule left.
            foreach (var adjustmentRule in actualRuleSet.AdjustmentRules)
            {
                // Null rules are skipped; continue inside the switch moves on to the next rule.
                if (adjustmentRule == null)
                    continue;

                switch (adjustmentRule.Type)
                {
                    case AdjustmentRuleType.EnableMiddleConnectionsToCurves:
                        enableMiddleConnectionsToCurves = true;
                        break;
                    case AdjustmentRuleType.EnableMiddleConnectionsToSurfaces:
                        enableMiddleConnectionsToSurfaces = true;
                        break;
                    case AdjustmentRuleType.DisableMiddleConnectionsToCurves:
                        enableMiddleConnectionsToCurves = false;
                        break;
                    case AdjustmentRuleType.DisableMiddleConnectionsToSurfaces:
                        enableMiddleConnectionsToSurfaces = false;
                        break;
                    case AdjustmentRuleType.EnableVerticalityPreservation:
                        preserveVerticality = true;
                        break;
                    case AdjustmentRuleType.EnableHorizontalityPreservation:
                        preserveHorizontality = true;
                        break;
                    case AdjustmentRuleType.DisableVerticalityPreservation:
                        preserveVerticality = false;
                        break;
                    case AdjustmentRuleType.DisableHorizontalityPreservation:
                        preserveHorizontality = false;
                        break;
                    case AdjustmentRuleType.SnapToLevel:

                        // A SnapToLevel rule without a level is skipped without rebuilding
                        // anything.
                        if (adjustmentRule.Level == null)
                            continue;

                        // ELEMENT LEVEL BUILD UP ---

                        PrepareNodalElements(analyticalElements);

                        // LEVEL SNAPPING ---

                        var snappingLevel = adjustmentRule.Level.Elevation;

                        // Every member end and panel corner whose height is within the rule
                        // tolerance of the level elevation is moved to that elevation, keeping its
                        // X and Y.
                        foreach (var nodalElement in NodalElements)
                        {
                            if (nodalElement is NodalCurve nCurve)
                            {
                                var startPoint = (Math.Abs(nCurve.Curve.StartPoint.Z - snappingLevel) <= adjustmentRule.Tolerance) ?
                                    Point.ByCoordinates(nCurve.Curve.StartPoint.X, nCurve.Curve.StartPoint.Y, snappingLevel) : nCurve.Curve.StartPoint;

                                // Positions are read from the member's curve, which is not rebuilt
                                // until UpdateGeometries, so both ends are judged on the shape
                                // left by the previous rule.
                                nCurve.MoveNode(nCurve.StartNode, startPoint);

                                var endPoint = (Math.Abs(nCurve.Curve.EndPoint.Z - snappingLevel) <= adjustmentRule.Tolerance) ?
                                    Point.ByCoordinates(nCurve.Curve.EndPoint.X, nCurve.Curve.EndPoint.Y, snappingLevel) : nCurve.Curve.EndPoint;

                                nCurve.MoveNode(nCurve.EndNode, endPoint);
                            }
                            else if (nodalElement is NodalSurface nSurface)
                            {
                                foreach (var node in nSurface.BoundaryNodes)
                                {
                                    if (Math.Abs(node.Point.Z - snappingLevel) <= adjustmentRule.Tolerance)
                                    {
                                        nSurface.MoveNode(node, Point.ByCoordinates(node.Point.X, node.Point.Y, snappingLevel));
                                    }
                                }
                            }
                        }

                        // Rebuilds all geometry once after all nodes have been moved.
                        UpdateGeometries();

                        break;
                    case AdjustmentRuleType.SnapToClosestLevel:

                        // ELEMENT LEVEL BUILD UP ---

                        var collector = new Autodesk.Revit.DB.FilteredElementCollector(Document);
                        // All Level elements in the document are candidates.
                        var snapLevels = collector.OfClass(typeof(Autodesk.Revit.DB.Level)).ToElements();

                        // Keeps only levels whose structural parameter exists and equals 1.
                        if (adjustmentRule.OnlyStructuralLevels)
                            snapLevels = snapLevels.Where(level => (level.get_Parameter(Autodesk.Revit.DB.BuiltInParameter.LEVEL_IS_STRUCTURAL) != null) &&
                                (level.get_Parameter(Autodesk.Revit.DB.BuiltInParameter.LEVEL_IS_STRUCTURAL).AsInteger() == 1)).ToList();

                        // With no candidate levels the rule is skipped.
                        if (!snapLevels.Any()) continue;

                        PrepareNodalElements(analyticalElements);

                        // LEVEL SNAPPING ---

                        foreach (var nodalElement in NodalElements)
                        {
                            // Overwritten below for every end or corner before it is used.
                            var closestLevelElevation = 0.0;

                            if (nodalElement is NodalCurve nCurve)
                            {
                                var startPoint = nCurve.Curve.StartPoint;

                                // The closest level is found by comparing elevations in the
                                // document's units (Converter.ToRevit) and the result is converted
                                // back (Converter.FromRevit); e.g. an end at Z 2.97 with the
                                // closest level at 3.0 and tolerance 0.05 moves to 3.0.
                                closestLevelElevation = Converter.FromRevit(((Autodesk.Revit.DB.Level)snapLevels.OrderBy(level => Math.Abs(((Autodesk.Revit.DB.Level)level).Elevation - 
                                    Converter.ToRevit(startPoint.Z))).First()).Elevation);

                                if (Math.Abs(closestLevelElevation - startPoint.Z) <= adjustmentRule.Tolerance)
                                {
                                    nCurve.MoveNode(nCurve.StartNode, Point.ByCoordinates(startPoint.X, startPoint.Y, closestLevelElevation));
                                }

                                var endPoint = nCurve.Curve.EndPoint;

                                closestLevelElevation = Converter.FromRevit(((Autodesk.Revit.DB.Level)snapLevels.OrderBy(level => Math.Abs(((Autodesk.Revit.DB.Level)level).Elevation - 
                                    Converter.ToRevit(endPoint.Z))).First()).Elevation);

                                if (Math.Abs(closestLevelElevation - endPoint.Z) <= adjustmentRule.Tolerance)
                                {
                                    nCurve.MoveNode(nCurve.EndNode, Point.ByCoordinates(endPoint.X, endPoint.Y, closestLevelElevation));
                                }
                            }
                            else if (nodalElement is NodalSurface nSurface)
                            {
                                // Each corner finds its own closest level, so one panel's corners
                                // may snap to different levels.
                                foreach (var node in nSurface.BoundaryNodes)
                                {
                                    closestLevelElevation = Converter.FromRevit(((Autodesk.Revit.DB.Level)snapLevels.OrderBy(level => Math.Abs(((Autodesk.Revit.DB.Level)level).Elevation - 
                                        Converter.ToRevit(node.Point.Z))).First()).Elevation);

                                    if (Math.Abs(node.Point.Z - closestLevelElevation) <= adjustmentRule.Tolerance)
                                    {
                                        nSurface.MoveNode(node, Point.ByCoordinates(node.Point.X, node.Point.Y, closestLevelElevation));
                                    }
                                }
                            }
                        }

                        UpdateGeometries();

                        break;
                    case AdjustmentRuleType.SnapToGrid:

                        // A SnapToGrid rule without a grid is skipped.
                        if (adjustmentRule.Grid == null)
                            continue;

                        // GRID ADJUSTMENT ---

                        var gridCollector = new Autodesk.Revit.DB.FilteredElementCollector(Document);
                        // All grids in the document are collected, but only those named like the
                        // rule's grid are used as snap lines.
                        var gridElements = gridCollector.OfClass(typeof(Autodesk.Revit.DB.Grid)).ToElements();

                        var grids = new List<Curve>();
                        var gridPoints = new List<Point>();

                        foreach (var grid in gridElements.Cast<Autodesk.Revit.DB.Grid>())
                        {
                            // Names must match exactly under invariant-culture comparison.
                            if (grid.Name.Equals(adjustmentRule.Grid.Name, StringComparison.InvariantCulture))
                            {
                                // Each Revit grid curve is converted to a Dynamo curve for the
                                // geometry calls below.
                                grids.Add(grid.Curve.ToProtoType());
                            }
                        }

                        foreach (var currentGrid in grids)
                        {
                            // Intersections of the selected grid with every grid in the document
                            // become snap points; near-duplicate points are kept once.
                            foreach (var otherGrid in gridElements.Cast<Autodesk.Revit.DB.Grid>().Select(g => g.Curve.ToProtoType()))
                            {
                                if (currentGrid != otherGrid)
                                {
                                    var intersections = currentGrid.Intersect(otherGrid);

                                    if (intersections.Length != 0)
                                    {
                                        foreach (var intersection in intersections)
                                        {
                                            if (intersection is Point intersectionPoint)
                                            {
                                                if (!gridPoints.Any(p => p.IsAlmostEqualTo(intersectionPoint)))
                                                    gridPoints.Add(intersectionPoint);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        PrepareNodalElements(analyticalElements);

                        // Only intersections on the selected grid and the selected grid's line are
                        // used as snap targets.
                        ResolveGridsAdjustment(gridPoints, grids, adjustmentRule.Tolerance);

                        break;
                    case AdjustmentRuleType.SnapToClosestGrid:
                        // CLOSEST GRID ADJUSTMENT ---

                        var gridCollectorAll = new Autodesk.Revit.DB.FilteredElementCollector(Document);
                        // This rule uses every grid in the document.
                        var gridElementsAll = gridCollectorAll.OfClass(typeof(Autodesk.Revit.DB.Grid)).ToElements();
                        // No grids, no snapping.
                        if (!gridElementsAll.Any()) continue;

                        var gridsAll = new List<Curve>();
                        var gridPointsAll = new List<Point>();

                        foreach (var grid in gridElementsAll.Cast<Autodesk.Revit.DB.Grid>())
                        {
                            gridsAll.Add(grid.Curve.ToProtoType());
                        }
                        // Distinct drops repeated curve objects before the pairwise intersections
                        // below.
                        gridsAll = gridsAll.Distinct().ToList();
                        if (gridsAll.Count == 0) continue;

                        // Intersections between all pairs of grids become snap points, with
                        // near-duplicate points kept once.
                        foreach (var currentGrid in gridsAll)
                        {
                            foreach (var otherGrid in gridsAll)
                            {
                                if (currentGrid != otherGrid)
                                {
                                    var intersections = currentGrid.Intersect(otherGrid);

                                    if (intersections.Length != 0)
                                    {
                                        foreach (var intersection in intersections)
                                        {
                                            if (intersection is Point intersectionPoint)
                                            {
                                                if (!gridPointsAll.Any(p => p.IsAlmostEqualTo(intersectionPoint)))
                                                    gridPointsAll.Add(intersectionPoint);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        PrepareNodalElements(analyticalElements);
                        ResolveGridsAdjustment(gridPointsAll, gridsAll, adjustmentRule.Tolerance);

                        break;
                    case AdjustmentRuleType.ElementToElement:

                        // Rebuilds nodal elements with the rule's priority set, which gives
                        // elements and their nodes their weights.
                        PrepareNodalElements(analyticalElements, adjustmentRule.PrioritySet);

                        // RESOLVE SPECIAL CASES ---

                        ResolveSpecialCases(adjustmentRule.Tolerance);

                        // WEIGHT ORDERING ---

                        Nodes = Nodes.OrderBy(n => n.Weight).ToList();

                        // ADJUSTMENT ---

                        ResolveNodeToNodeRelations(adjustmentRule.Tolerance, preserveVerticality, preserveHorizontality);

                        // The middle-connection steps each end with another node-to-node pass, and
                        // then free nodes are moved after all merging is done.
                        if (enableMiddleConnectionsToCurves)
                        {
                            ResolveNodeToCurveRelations(adjustmentRule.Tolerance, preserveVerticality, preserveHorizontality);
                        }

                        if (enableMiddleConnectionsToSurfaces)
                        {
                            ResolveNodeToSurfaceRelations(adjustmentRule.Tolerance, preserveVerticality, preserveHorizontality);
                        }

                        ResolveFreeNodes();

                        break;
                    default:
                        break;
                }
            }

            // BUILD TARGET ELEMENTS ---

            var adjustedElements = new List<AnalyticalElement>();

            // Each element either gets its new geometry written back or, in preview, only
            // contributes target geometry; in preview, elements that succeed are not added to the
            // returned element list.
            foreach (var nodalElement in NodalElements)
            {
                if (nodalElement is NodalCurve nCurve)
                {
                    try
                    {
                        if (!preview)
                        {
                            var analyticalMember = (AnalyticalMember)nCurve.Element;
                            // On success the adjusted member is returned and its new curve is
                            // added to the target geometry.
                            analyticalMember.SetCurve(nCurve.Curve);
                            adjustedElements.Add(analyticalMember);
                        }

                        targetGeometry.Add(nCurve.Curve);
                    }
                    catch (System.Exception)
                    {
                        // If writing back or reading the geometry throws, the element is returned
                        // with its current curve as target geometry.
                        var analyticalMember = (AnalyticalMember)nCurve.Element;
                        adjustedElements.Add(analyticalMember);
                        targetGeometry.Add(analyticalMember.Curve);
                    }
                }
                else if (nodalElement is NodalSurface nSurface)
                {
                    try
                    {
                        if (!preview)
                        {
                            var analyticalPanel = (AnalyticalPanel)nSurface.Element;
                            analyticalPanel.SetSurface(nSurface.Surface);
                            adjustedElements.Add(analyticalPanel);
                        }

                        // A panel contributes its list of perimeter curves as one item.
                        targetGeometry.Add(nSurface.Surface.PerimeterCurves());
                    }
                    catch
                    {
                        var analyticalPanel = (AnalyticalPanel)nSurface.Element;
                        adjustedElements.Add(analyticalPanel);
                        // On failure the panel's own perimeter curves stand in as its target
                        // geometry.
                        targetGeometry.Add(analyticalPanel.Surface.PerimeterCurves());
                    }
                }
            }

            // RESET ADJUSTMENT VARIABLES ---

            Nodes.Clear();
            // Only Nodes and NodalElements are cleared here; the stored start positions are
            // cleared by the next PrepareNodalElements. With no geometric rule in the set,
            // NodalElements is empty and both outputs are empty lists.
            NodalElements.Clear();

            return new Dictionary<string, object>()
            {
                { "AnalyticalElements", adjustedElements },
                { "TargetGeometry", targetGeometry }
            };
        }

        /// <summary>
        /// Returns null and is hidden from the Dynamo library.
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        public static object Null() => null;

        #endregion
    }

    #endregion
}
