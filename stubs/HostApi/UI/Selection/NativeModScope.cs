// Stand-in for the host's pick scope: asks the host's user which elements, points or boxes are
// picked (HostUser.Answer) and checks each pick against the selection filter.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.HostStandIn;
using Autodesk.Revit.Proxy.UI.Selection;

namespace Autodesk.Revit.UI.Selection
{
    internal static class NativeModScope
    {
        internal static SelectionProxy Resolve(SelectionProxy scope) => scope;

        internal static void ValidateCall(SelectionProxy scope, string method)
        {
            if (scope == null || scope.Document == null || !scope.Document.IsValidObject)
                throw new Exceptions.InvalidOperationException(method + " needs an open document.");
            if (scope.Document.IsModifiable)
                throw new Exceptions.InvalidOperationException(method + " cannot be called while a transaction is open.");
        }

        internal static IList<Reference> PickReferences(SelectionProxy scope, ObjectType objectType, bool multiple, ISelectionFilter filter, string prompt, IList<Reference> preselected)
        {
            var picked = new List<Reference>();
            foreach (Element e in AskElements(scope, multiple ? HostQuestionKind.PickObjects : HostQuestionKind.PickObject, filter, prompt))
            {
                var reference = new Reference(e.Id, (e.Location as LocationPoint)?.Point);
                // A whole element is picked on AllowElement alone; AllowReference judges sub-element references.
                if (filter == null || objectType == ObjectType.Element || filter.AllowReference(reference, reference.GlobalPoint))
                    picked.Add(reference);
            }
            return multiple ? picked : picked.Take(1).ToList();
        }

        internal static IList<Element> PickElementsInRectangle(SelectionProxy scope, ISelectionFilter filter, string prompt) =>
            AskElements(scope, HostQuestionKind.PickObjects, filter, prompt);

        /// <summary>Elements the user picks among those the filter allows; no answer cancels the pick.</summary>
        private static IList<Element> AskElements(SelectionProxy scope, HostQuestionKind kind, ISelectionFilter filter, string prompt)
        {
            var allowed = scope.Document.m_elements.Values.Where(e => filter == null || filter.AllowElement(e)).ToList();
            string answer = HostUser.Ask(kind, prompt ?? "Select", allowed.Select(e => e.Id + ": " + e.Name).ToList());
            if (string.IsNullOrWhiteSpace(answer))
                throw new Exceptions.OperationCanceledException("The user cancelled the pick.");
            var ids = answer.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(s => long.Parse(s, CultureInfo.InvariantCulture));
            return ids.Select(id => allowed.FirstOrDefault(e => e.Id.Value == id)).Where(e => e != null).ToList();
        }

        internal static double[] AskNumbers(HostQuestionKind kind, string prompt, int count)
        {
            string answer = HostUser.Ask(kind, prompt, null);
            if (string.IsNullOrWhiteSpace(answer))
                throw new Exceptions.OperationCanceledException("The user cancelled the pick.");
            double[] n = answer.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
            if (n.Length != count)
                throw new Exceptions.ArgumentException("The answer needs " + count + " numbers.", "answer");
            return n;
        }
    }
}
