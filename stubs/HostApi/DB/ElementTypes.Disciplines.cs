// Stand-in for the host's element types of the other disciplines (the precast dialogs list them
// to leave them out of their category choices); no instance of them is made here.

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Each of these types declares no members of its own in this stub, unlike the host's classes,
    /// which carry their own properties and methods; only their place under ElementType is kept, so
    /// tests of an element's class still work against them.
    /// </summary>
    public class AnnotationSymbolType : Autodesk.Revit.DB.ElementType { internal AnnotationSymbolType() { } }
    public class AssemblyType : Autodesk.Revit.DB.ElementType { internal AssemblyType() { } }
    public class BeamSystemType : Autodesk.Revit.DB.ElementType { internal BeamSystemType() { } }
    public class CeilingType : Autodesk.Revit.DB.ElementType { internal CeilingType() { } }
    public class CurtainSystemType : Autodesk.Revit.DB.ElementType { internal CurtainSystemType() { } }
    public class FilledRegionType : Autodesk.Revit.DB.ElementType { internal FilledRegionType() { } }
    public class GridType : Autodesk.Revit.DB.ElementType { internal GridType() { } }
    public class GroupType : Autodesk.Revit.DB.ElementType { internal GroupType() { } }
    public class LevelType : Autodesk.Revit.DB.ElementType { internal LevelType() { } }
    public class LineAndTextAttrSymbol : Autodesk.Revit.DB.ElementType { internal LineAndTextAttrSymbol() { } }
    public class ModelTextType : Autodesk.Revit.DB.ElementType { internal ModelTextType() { } }
    public class MultiReferenceAnnotationType : Autodesk.Revit.DB.ElementType { internal MultiReferenceAnnotationType() { } }
    public class PointCloudType : Autodesk.Revit.DB.ElementType { internal PointCloudType() { } }
    public class RoofType : Autodesk.Revit.DB.ElementType { internal RoofType() { } }
    public class SiteLocation : Autodesk.Revit.DB.ElementType { internal SiteLocation() { } }
    public class SpotDimensionType : Autodesk.Revit.DB.ElementType { internal SpotDimensionType() { } }
    public class TextElementType : Autodesk.Revit.DB.ElementType { internal TextElementType() { } }
    public class TextNoteType : Autodesk.Revit.DB.ElementType { internal TextNoteType() { } }
    public class TilePattern : Autodesk.Revit.DB.ElementType { internal TilePattern() { } }
    public class ViewFamilyType : Autodesk.Revit.DB.ElementType { internal ViewFamilyType() { } }
}
namespace Autodesk.Revit.DB.Structure
{
    public class AnalyticalLinkType : Autodesk.Revit.DB.ElementType { internal AnalyticalLinkType() { } }
    public class AreaLoadType : Autodesk.Revit.DB.ElementType { internal AreaLoadType() { } }
    public class FabricAreaType : Autodesk.Revit.DB.ElementType { internal FabricAreaType() { } }
    public class LineLoadType : Autodesk.Revit.DB.ElementType { internal LineLoadType() { } }
    public class PointLoadType : Autodesk.Revit.DB.ElementType { internal PointLoadType() { } }
    public class RebarCoverType : Autodesk.Revit.DB.ElementType { internal RebarCoverType() { } }
}
namespace Autodesk.Revit.DB.Architecture
{
    public class BuildingPadType : Autodesk.Revit.DB.ElementType { internal BuildingPadType() { } }
    public class ContinuousRailType : Autodesk.Revit.DB.ElementType { internal ContinuousRailType() { } }
    public class CutMarkType : Autodesk.Revit.DB.ElementType { internal CutMarkType() { } }
    public class RailingType : Autodesk.Revit.DB.ElementType { internal RailingType() { } }
    public class StairsLandingType : Autodesk.Revit.DB.ElementType { internal StairsLandingType() { } }
    public class StairsPathType : Autodesk.Revit.DB.ElementType { internal StairsPathType() { } }
    public class StairsRunType : Autodesk.Revit.DB.ElementType { internal StairsRunType() { } }
    public class StairsType : Autodesk.Revit.DB.ElementType { internal StairsType() { } }
}
namespace Autodesk.Revit.DB.Electrical
{
    public class CableTrayType : Autodesk.Revit.DB.ElementType { internal CableTrayType() { } }
    public class ConduitType : Autodesk.Revit.DB.ElementType { internal ConduitType() { } }
    public class DistributionSysType : Autodesk.Revit.DB.ElementType { internal DistributionSysType() { } }
    public class TemperatureRatingType : Autodesk.Revit.DB.ElementType { internal TemperatureRatingType() { } }
    public class VoltageType : Autodesk.Revit.DB.ElementType { internal VoltageType() { } }
    public class WireMaterialType : Autodesk.Revit.DB.ElementType { internal WireMaterialType() { } }
    public class WireType : Autodesk.Revit.DB.ElementType { internal WireType() { } }
}
namespace Autodesk.Revit.DB.Mechanical
{
    public class DuctType : Autodesk.Revit.DB.ElementType { internal DuctType() { } }
    public class FlexDuctType : Autodesk.Revit.DB.ElementType { internal FlexDuctType() { } }
    public class MechanicalSystemType : Autodesk.Revit.DB.ElementType { internal MechanicalSystemType() { } }
}
namespace Autodesk.Revit.DB.Plumbing
{
    public class FlexPipeType : Autodesk.Revit.DB.ElementType { internal FlexPipeType() { } }
    public class FluidType : Autodesk.Revit.DB.ElementType { internal FluidType() { } }
    public class PipeScheduleType : Autodesk.Revit.DB.ElementType { internal PipeScheduleType() { } }
    public class PipeType : Autodesk.Revit.DB.ElementType { internal PipeType() { } }
    public class PipingSystemType : Autodesk.Revit.DB.ElementType { internal PipingSystemType() { } }
}
namespace Autodesk.Revit.DB.Analysis
{
    public class ConceptualConstructionType : Autodesk.Revit.DB.ElementType { internal ConceptualConstructionType() { } }
    public class MEPBuildingConstruction : Autodesk.Revit.DB.ElementType { internal MEPBuildingConstruction() { } }
}
