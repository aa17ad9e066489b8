/*
 * Small wrappers over native toolkit structures: they tag a tree node with a database id, pad a
 * box and empty a node stack.
 */
using Autodesk.Revit.DB;
using ExtractorToolkitInterop;

namespace RVT2LMV
{
    /// <summary>
    /// The exporter's calls into the export toolkit.
    /// </summary>
    public static unsafe class LMVTK_Interop
    {
        public static void LinkInstanceTreeNodeToPropertyDb(InstanceTreeNode* node, ulong dbId)
        {
            node->DbId = dbId;
        }

        public static void EnlargeBoundingBox(BoundingBoxXYZ box, double tolerance)
        {
            // Pads every axis on both sides; tolerance 0.1 turns Min (0,0,0) into
            // (-0.1,-0.1,-0.1).
            var d = new XYZ(tolerance, tolerance, tolerance);
            box.Min = box.Min - d;
            box.Max = box.Max + d;
        }

        public static void ResetEmptyTreeNodeStack(std.NodeStack* stack)
        {
            stack->ResetEmpty();
        }
    }
}
