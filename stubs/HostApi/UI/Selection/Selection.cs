// Stand-in for the host's half of Selection: the points and boxes the user picks, and the
// selected element ids (one selection per document).
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.HostStandIn;

namespace Autodesk.Revit.UI.Selection
{
    public partial class Selection
    {
        public XYZ PickPoint(ObjectSnapTypes snapSettings, string statusPrompt, bool snapSettingsGiven)
        {
            NativeModScope.ValidateCall(NativeModScope.Resolve(getProxyAsSelectionProxy()), "PickPoint");
            // Snap settings are ignored in this stub, unlike Revit, which snaps the picked point
            // to the given snap types.
            double[] n = NativeModScope.AskNumbers(HostQuestionKind.PickPoint, statusPrompt ?? "Pick a point", 3);
            return new XYZ(n[0], n[1], n[2]);
        }

        public PickedBox PickBox(PickBoxStyle style, string statusPrompt)
        {
            if (statusPrompt == null)
                throw new Exceptions.ArgumentNullException("statusPrompt", "statusPrompt");
            NativeModScope.ValidateCall(NativeModScope.Resolve(getProxyAsSelectionProxy()), "PickBox");
            // The style is ignored here, unlike Revit, which picks the box in that style.
            double[] n = NativeModScope.AskNumbers(HostQuestionKind.PickBox, statusPrompt.Length == 0 ? "Pick a box" : statusPrompt, 6);
            return new PickedBox(new XYZ(n[0], n[1], n[2]), new XYZ(n[3], n[4], n[5]));
        }

        public ICollection<ElementId> GetElementIds() =>
            getProxyAsSelectionProxy().Selected.Where(id => getProxyAsSelectionProxy().Document.GetElement(id) != null).ToList();

        public void SetElementIds(ICollection<ElementId> elementIds)
        {
            if (elementIds == null)
                throw new Exceptions.ArgumentNullException("elementIds", "elementIds");
            getProxyAsSelectionProxy().Selected.Clear();
            getProxyAsSelectionProxy().Selected.AddRange(elementIds);
        }
    }
}
