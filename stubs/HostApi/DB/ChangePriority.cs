// Stand-in for the host's ChangePriority.
namespace Autodesk.Revit.DB
{
    public enum ChangePriority { FloorsRoofsStructuralWalls, GridsLevelsReferencePlanes, Views, DoorsOpeningsWindows, InteriorWalls, RoomsSpacesZones, Annotations, MEPAccessoriesFittingsSegmentsWires, MEPCalculations, MEPFixtures, MEPSystems, FreeStandingComponents, Structure, Connections, Rebar, FabricationPart }
}
