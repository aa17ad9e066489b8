/*
 * Converts Revit's ExternalCommandData into the program's CommandData, capturing the active UI
 * document, its database document and the ids selected when the command started.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Collections.Generic;

namespace MivoVel
{
    public class CommandData
    {
        internal UIDocument RevitUIDocument { get; private set; }
        public Document ActiveDocument { get; set; }
        public ICollection<ElementId> InputElements { get; set; }

        public static implicit operator CommandData(Autodesk.Revit.UI.ExternalCommandData externalData)
        {
            var commandData = new CommandData();
            // The null-conditional chain leaves these properties null, instead of throwing, when
            // the input or its active UI document is null.
            commandData.RevitUIDocument = externalData?.Application.ActiveUIDocument;
            commandData.ActiveDocument = externalData?.Application.ActiveUIDocument?.Document;
            commandData.InputElements = externalData?.Application.ActiveUIDocument?.Selection.GetElementIds();
            return commandData;
        }
    }

}
