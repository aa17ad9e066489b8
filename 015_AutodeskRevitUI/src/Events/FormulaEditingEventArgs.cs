/*
 * Wraps a host proxy object as the data for the FormulaEditing event, and lets internal code get
 * that proxy back as its specific proxy type.
 */
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.DB;
using Autodesk.Revit.Proxy.UI.Events;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.DB.Structure.StructuralSections;

namespace Autodesk.Revit.UI.Events
{
    /// <summary>
    /// Provides data for the FormulaEditing event.
    /// </summary>
    public class FormulaEditingEventArgs : Autodesk.Revit.DB.Events.RevitAPIPreEventArgs
    {
        /// <summary>
        /// The cast uses as, so a proxy of any other type reaches the base constructor as null.
        /// </summary>
        internal FormulaEditingEventArgs(object proxy)
            : base(proxy as FormulaEditingEventArgsProxy)
        { }

        internal FormulaEditingEventArgsProxy getProxyAsFormulaEditingEventArgsProxy()
        {
            return this.getProxy() as FormulaEditingEventArgsProxy;
        }
    }
}
