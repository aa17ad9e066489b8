/*
 * Builds the spatial containers of the IFC model: a building and its storeys, each created as a
 * bare IFC2X3 entity. Both methods take the GlobalId from ContextIFC for the given Advance Steel
 * object and the owner history held in ContextIFC. They fill in only the name and placement, set
 * the other optional attributes to null and mark the composition as ELEMENT. Each entity is added
 * to EarlyBindingInstanceModel before it is returned, so the caller only has to relate it to its
 * parent and contents.
 */
using Autodesk.AdvanceSteel.CADAccess;
using IFC2X3;
using EbInstanceModel;

namespace IFCPlugin
{
    class BuildingIFC
    { 
        public static IfcBuilding CreateBuilding(FilerObject fObj, string name, IfcObjectPlacement objectPlacement)
        {
            IfcBuilding building = new IfcBuilding();
            // The id is looked up from ContextIFC using fObj, so the building's identity follows
            // the Advance Steel object passed in rather than being generated here.
            building.GlobalId = (IFC2X3.IfcGloballyUniqueId)ContextIFC.Instance.GetIfcGloballyUniqueId(fObj);
            building.OwnerHistory = (IFC2X3.IfcOwnerHistory)ContextIFC.Instance.IfcOwnerHistory;
            building.Name = name;
            building.Description = null;
            building.ObjectType = null;
            building.ObjectPlacement = objectPlacement;
            building.Representation = null;
            building.LongName = null;
            building.CompositionType = IFC2X3.IfcElementCompositionEnum.ELEMENT;
            building.ElevationOfRefHeight = null;
            building.ElevationOfTerrain = null;
            building.BuildingAddress = null;
            EarlyBindingInstanceModel.Add(building);
            return building;
        }

        /// <summary>
        /// Elevation is stored as an IfcLengthMeasure, whose cast converts it, so the caller must
        /// pass it in model length units; default storeys are created at 0.
        /// </summary>
        public static IfcBuildingStorey CreateBuildingStory(FilerObject fObj, string name, IfcObjectPlacement objectPlacement, double elevation = 0.0)
        {
            IfcBuildingStorey storey = new IfcBuildingStorey();
            storey.GlobalId = (IFC2X3.IfcGloballyUniqueId)ContextIFC.Instance.GetIfcGloballyUniqueId(fObj);
            storey.OwnerHistory = (IFC2X3.IfcOwnerHistory)ContextIFC.Instance.IfcOwnerHistory;
            storey.Name = name;
            storey.Description = null;
            storey.ObjectType = null;
            storey.ObjectPlacement = objectPlacement;
            storey.Representation = null;
            storey.LongName = null;
            storey.CompositionType = IFC2X3.IfcElementCompositionEnum.ELEMENT;
            // The cast converts to the file's length unit: 3000.0 stays 3000.0 in millimetres.
            storey.Elevation = (IfcLengthMeasure)elevation;
            EarlyBindingInstanceModel.Add(storey);
            return storey;
        }
    }
}
