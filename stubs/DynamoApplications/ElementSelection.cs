// Stand-in for the visual-programming host's element selection node (in the host this node comes with
// its CAD-host node library): an input node whose value is the elements the user picks in the active
// document of the CAD host the model was started from.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Dynamo.Applications;
using Dynamo.Graph.Nodes;

namespace Dynamo.Nodes
{
    public class ElementSelection<T> : NodeModel where T : Element
    {
        public override bool IsInputNode => true;

        /// <summary>The picked elements; null until the user picked.</summary>
        public IEnumerable<T> SelectionResults { get; private set; }

        public void Select(object selectionOwner)
        {
            UIDocument uiDoc = DynamoRevit.UIApplication?.ActiveUIDocument
                ?? throw new InvalidOperationException("There is no document to select in.");
            IList<Reference> picked = uiDoc.Selection.PickObjects(ObjectType.Element, "Select " + Name);
            SelectionResults = picked.Select(r => uiDoc.Document.GetElement(r.ElementId)).OfType<T>().ToList();
        }
    }
}
