/*
 * Base for commands. Revit's Execute converts ExternalCommandData to CommandData through its
 * implicit operator and calls the abstract overload.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.Attributes;

namespace MivoVel
{
    public abstract class InternalCommand : IExternalCommand
    {
        public abstract CmdResult Execute(CommandData commandData, ref string message, ElementSet elements);

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            return Execute((CommandData)commandData,ref message, elements);
        }
    }
}
