/*
 * Fabrication-view export. Each selected object that is a main part, or a compound beam, is
 * converted as a whole assembly, and the resulting product is added to the instance model.
 * GetDescription names the view for the file header.
 */
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Modelling;
using System.Collections.Generic;

namespace IFCPlugin
{
    class ObjectExportFabricationView : ObjectExport
    {
        protected override void ExportMainParts(IEnumerable<FilerObject> selectedObjs)
        {
            foreach (FilerObject objAS in selectedObjs)
            {
                MainAlias objectAlias = objAS as MainAlias;
                if (objectAlias != null)
                {
                    // Compound beams are taken even when they are not flagged as main parts.
                    if (objectAlias.IsMainPart || objectAlias as CompoundBeam != null)
                    {
                        AssemblyConverter converter = new AssemblyConverter(objectAlias);
                        EbInstanceModel.EarlyBindingInstanceModel.Add(converter.Convert());
                    }
                }
            }
        }

        public override string GetDescription()
        {
            return "ViewDefinition[SteelFabricationView]";
        }
    }
}
