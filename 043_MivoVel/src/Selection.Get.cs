using Autodesk.Revit.DB;

namespace MivoVel
{
    internal partial class Selection
    {
        /// <summary>
        /// Lets the user pick one element and hands out the TFilterFor it stands for: the element
        /// itself, or (as checkfor allows) the member of a picked assembly or the original element of
        /// a picked part. UserCanceled when the pick is cancelled; selected is null unless Ok or
        /// MoreThanOne.
        /// </summary>
        public SelectionStatus get<TFilterFor>(string display_text, out TFilterFor selected, CheckFor checkfor) where TFilterFor : Element
        {
            selected = null;
            var status = getElement<TFilterFor>(display_text, out Element picked, checkfor);
            if (status != SelectionStatus.Ok)
            {
                return status;
            }
            if (picked is TFilterFor element)
            {
                selected = element;
                return SelectionStatus.Ok;
            }
            if (picked is AssemblyInstance assembly && checkfor.HasFlag(CheckFor.kElementsWithAssemblies))
            {
                status = getFromAssembly(assembly, out selected);
                if (selected != null)
                {
                    return status;
                }
                foreach (var part in new FilteredElementCollector(uiDocument.Document, assembly.GetMemberIds()).OfClass(typeof(Part)))
                {
                    status = getFromPart((Part)part, out selected);
                    if (selected != null)
                    {
                        return status;
                    }
                }
            }
            if (picked is Part pickedPart && checkfor.HasFlag(CheckFor.kElementsWithParts))
            {
                return getFromPart(pickedPart, out selected);
            }
            return SelectionStatus.InvalidStatus;
        }
    }
}
