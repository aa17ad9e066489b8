// Stand-in for the host's RebarBarType, made in a document, with its model diameter and material.
namespace Autodesk.Revit.DB.Structure
{
    public partial class RebarBarType
    {
        /// <summary>A new bar type; like every bar type it has a material parameter, empty at first.</summary>
        public static RebarBarType Create(Document document)
        {
            var type = document.AddElement(new RebarBarType());
            type.AddParameter(BuiltInParameter.REBAR_MATERIAL_PARAM, StorageType.ElementId);
            return type;
        }

        public double BarModelDiameter
        {
            get => LookupParameter("Model Bar Diameter")?.AsDouble() ?? 0.0;
            set => AddParameter("Model Bar Diameter", StorageType.Double).Set(value);
        }

        /// <summary>The material is kept in the REBAR_MATERIAL_PARAM parameter.</summary>
        public ElementId MaterialId
        {
            get => get_Parameter(BuiltInParameter.REBAR_MATERIAL_PARAM)?.AsElementId() ?? ElementId.InvalidElementId;
            set => AddParameter(BuiltInParameter.REBAR_MATERIAL_PARAM, StorageType.ElementId).Set(value);
        }
    }
}
