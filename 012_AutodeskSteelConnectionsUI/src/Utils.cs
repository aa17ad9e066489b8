using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;

using Autodesk.AdvanceSteel.StructuralAnalysis;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace Autodesk.SteelConnectionsUI
{
    /// <summary>
    /// The structural analysis library (its results give the forces at a connection's nodes) and
    /// window helpers of the pages.
    /// </summary>
    internal static class Utils
    {
        private const string AnalysisLibrary = "StructuralAnalysis.dll";
        private const string ResultsAccessType = "Autodesk.AdvanceSteel.StructuralAnalysis.ResultsAccess";

        /// <summary>
        /// The analysis library's results object, when the library is installed beside the add-in;
        /// null otherwise.
        /// </summary>
        internal static object LoadStructuralAnalysisLib()
        {
            string path = Path.Combine(Path.GetDirectoryName(typeof(Utils).Assembly.Location), AnalysisLibrary);
            if (!File.Exists(path))
                return null;
            Type type = Assembly.LoadFrom(path).GetType(ResultsAccessType);
            return type == null ? null : Activator.CreateInstance(type);
        }

        internal static void BuildResultsAccess(object analyser, Document doc)
        {
            Call(analyser, "BuildResultsAccess", doc);
        }

        internal static List<NodeData> GetNodesData(object analyser, StructuralConnectionHandler connection)
        {
            return (List<NodeData>)Call(analyser, "GetNodesData", connection.GetConnectedElementIds());
        }

        private static object Call(object analyser, string method, object argument)
        {
            if (analyser == null)
                throw new InvalidOperationException("The structural analysis library is not installed.");
            return analyser.GetType().GetMethod(method).Invoke(analyser, new[] { argument });
        }

        internal static IntPtr GetParentWindowHandle(Visual visual)
        {
            var source = PresentationSource.FromVisual(visual) as HwndSource;
            return source == null ? IntPtr.Zero : source.Handle;
        }
    }

    /// <summary>
    /// The prompts of the steel pages, by their number in the prompt table.
    /// </summary>
    internal static class HelperMethods
    {
        internal static string ReadUPS_PRP(int id)
        {
            return Properties.Resources.ResourceManager.GetString("UPS_PRP_" + id, Properties.Resources.Culture) ?? id.ToString();
        }
    }

    internal static class BrowserUtility
    {
        /// <summary>
        /// The user is editing inside a host transaction of their own (a sketch), not one of the
        /// steel model's.
        /// </summary>
        internal static bool IsInSketchMode(Document doc)
        {
            return doc.IsModifiable && !Autodesk.SteelConnectionsDB.FabricationOnlyTransaction.IsWriteTransactionStarted(doc);
        }
    }

    /// <summary>
    /// Finds the add-in's own libraries for the runtime.
    /// </summary>
    public interface IAddInsLocator
    {
        void InstallLocator(string path);
    }
}
