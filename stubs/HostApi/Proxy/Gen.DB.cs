// Stand-in for the host's managed proxies in Autodesk.Revit.Proxy.DB: each wraps one native object of the
// host; here they hold no native memory and answer a zero native pointer.
using System;

namespace Autodesk.Revit.Proxy.DB
{
    public partial class AngularDimensionGeometryOptionsProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe AngularDimensionGeometryOptionsProxy(void* native, bool owned) : base(native, owned) { }
        public AngularDimensionGeometryOptionsProxy() { }
    }
    public partial class AngularDimensionProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe AngularDimensionProxy(void* native, bool owned) : base(native, owned) { }
        public AngularDimensionProxy() { }
    }
    public partial class ArcLengthDimensionGeometryOptionsProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe ArcLengthDimensionGeometryOptionsProxy(void* native, bool owned) : base(native, owned) { }
        public ArcLengthDimensionGeometryOptionsProxy() { }
    }
    public partial class ArcProxy : Autodesk.Revit.Proxy.DB.CurveProxy
    {
        internal unsafe ArcProxy(void* native, bool owned) : base(native, owned) { }
        public ArcProxy() { }
        public long getNativeObjectAsConstGArc() => 0L;
        public long getNativeObjectAsGArc() => 0L;
    }
    public partial class BasePointProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe BasePointProxy(void* native, bool owned) : base(native, owned) { }
        public BasePointProxy() { }
    }
    public partial class BasicLossFactorProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe BasicLossFactorProxy(void* native, bool owned) : base(native, owned) { }
        public BasicLossFactorProxy() { }
    }
    public partial class BeamSystemProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe BeamSystemProxy(void* native, bool owned) : base(native, owned) { }
        public BeamSystemProxy() { }
    }
    public partial class BeamSystemTypeProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe BeamSystemTypeProxy(void* native, bool owned) : base(native, owned) { }
        public BeamSystemTypeProxy() { }
    }
    public partial class BlendProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe BlendProxy(void* native, bool owned) : base(native, owned) { }
        public BlendProxy() { }
    }
    public partial class BoundingBoxXYZProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe BoundingBoxXYZProxy(void* native, bool owned) : base(native, owned) { }
        public BoundingBoxXYZProxy() { }
        public long getNativeObjectAsBoundedSpace() => 0L;
    }
    public partial class BrowserOrganizationProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe BrowserOrganizationProxy(void* native, bool owned) : base(native, owned) { }
        public BrowserOrganizationProxy() { }
    }
    public partial class CircleLightShapeProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe CircleLightShapeProxy(void* native, bool owned) : base(native, owned) { }
        public CircleLightShapeProxy() { }
    }
    public partial class ColorFillLegendProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe ColorFillLegendProxy(void* native, bool owned) : base(native, owned) { }
        public ColorFillLegendProxy() { }
    }
    public partial class ColorProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe ColorProxy(void* native, bool owned) : base(native, owned) { }
        public ColorProxy() { }
        private readonly uint m_color;
        public ColorProxy(uint color) { m_color = color; }
        public uint getAColor() => m_color;
    }
    public partial class ConnectorElementProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe ConnectorElementProxy(void* native, bool owned) : base(native, owned) { }
        public ConnectorElementProxy() { }
        public long getNativeObjectAsConnectorElem() => 0L;
    }
    public partial class CopyPasteOptionsProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe CopyPasteOptionsProxy(void* native, bool owned) : base(native, owned) { }
        public CopyPasteOptionsProxy() { }
        public long getNativeObjectAsCopyPasteOptions() => 0L;
    }
    public partial class CurveElementFilterProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe CurveElementFilterProxy(void* native, bool owned) : base(native, owned) { }
        public CurveElementFilterProxy() { }
    }
    public partial class CurveElementProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe CurveElementProxy(void* native, bool owned) : base(native, owned) { }
        public CurveElementProxy() { }
        public long getNativeObjectAsCurveElem() => 0L;
    }
    public partial class CurveLoopProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe CurveLoopProxy(void* native, bool owned) : base(native, owned) { }
        public CurveLoopProxy() { }
        public long getNativeObjectAsCurveLoop() => 0L;
    }
    public partial class CurveProxy : Autodesk.Revit.Proxy.DB.GeometryObjectProxy
    {
        internal unsafe CurveProxy(void* native, bool owned) : base(native, owned) { }
        public CurveProxy() { }
        public long getNativeObjectAsConstGCurve() => 0L;
        public long getNativeObjectAsGCurve() => 0L;
    }
    public partial class CustomFieldDataProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe CustomFieldDataProxy(void* native, bool owned) : base(native, owned) { }
        public CustomFieldDataProxy() { }
    }
    public partial class CustomFieldGraphicsProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe CustomFieldGraphicsProxy(void* native, bool owned) : base(native, owned) { }
        public CustomFieldGraphicsProxy() { }
        public long getNativeObjectAsCustomFieldGraphics() => 0L;
    }
    public partial class CustomFieldInformationProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe CustomFieldInformationProxy(void* native, bool owned) : base(native, owned) { }
        public CustomFieldInformationProxy() { }
        public long getNativeObjectAsCustomFieldInformation() => 0L;
    }
    public partial class CustomFieldNecessaryDataProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe CustomFieldNecessaryDataProxy(void* native, bool owned) : base(native, owned) { }
        public CustomFieldNecessaryDataProxy() { }
        public long getNativeObjectAsCustomFieldNecessaryData() => 0L;
    }
    public partial class CustomFieldOneRowDataProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe CustomFieldOneRowDataProxy(void* native, bool owned) : base(native, owned) { }
        public CustomFieldOneRowDataProxy() { }
        public long getNativeObjectAsCustomFieldOneRowData() => 0L;
    }
    public partial class CustomFieldValueProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe CustomFieldValueProxy(void* native, bool owned) : base(native, owned) { }
        public CustomFieldValueProxy() { }
        public long getNativeObjectAsCustomFieldValue() => 0L;
    }
    public partial class DGNImportOptionsProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe DGNImportOptionsProxy(void* native, bool owned) : base(native, owned) { }
        public DGNImportOptionsProxy() { }
        public long getNativeObjectAsDGNImportOptions() => 0L;
    }
    public partial class DWGImportOptionsProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe DWGImportOptionsProxy(void* native, bool owned) : base(native, owned) { }
        public DWGImportOptionsProxy() { }
        public long getNativeObjectAsDWGImportOptions() => 0L;
    }
    public partial class DatasmithRevitExporterOptionsProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe DatasmithRevitExporterOptionsProxy(void* native, bool owned) : base(native, owned) { }
        public DatasmithRevitExporterOptionsProxy() { }
    }
    public partial class DatumPlaneProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe DatumPlaneProxy(void* native, bool owned) : base(native, owned) { }
        public DatumPlaneProxy() { }
    }
    public partial class DiameterDimensionGeometryOptionsProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe DiameterDimensionGeometryOptionsProxy(void* native, bool owned) : base(native, owned) { }
        public DiameterDimensionGeometryOptionsProxy() { }
    }
    public partial class DimensionEqualityLabelFormattingProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe DimensionEqualityLabelFormattingProxy(void* native, bool owned) : base(native, owned) { }
        public DimensionEqualityLabelFormattingProxy() { }
        public long getNativeObjectAsDimensionEqualityLabelFormatting() => 0L;
    }
    public partial class DimensionGeometryOptionsProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe DimensionGeometryOptionsProxy(void* native, bool owned) : base(native, owned) { }
        public DimensionGeometryOptionsProxy() { }
        public long getNativeObjectAsDimensionGeometryOptions() => 0L;
    }
    public partial class DimensionProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe DimensionProxy(void* native, bool owned) : base(native, owned) { }
        public DimensionProxy() { }
    }
    public partial class DimensionTypeProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe DimensionTypeProxy(void* native, bool owned) : base(native, owned) { }
        public DimensionTypeProxy() { }
        public long getNativeObjectAsDimensionStyle() => 0L;
    }
    public partial class DocumentProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe DocumentProxy(void* native, bool owned) : base(native, owned) { }
        public DocumentProxy() { }
        public long getNativeObjectAsControlledConstDocAccess() => 0L;
    }
    public partial class EdgeProxy : Autodesk.Revit.Proxy.DB.GeometryObjectProxy
    {
        internal unsafe EdgeProxy(void* native, bool owned) : base(native, owned) { }
        public EdgeProxy() { }
        public long getNativeObjectAsConstGEdge() => 0L;
    }
    public partial class ElementIntersectsElementFilterProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe ElementIntersectsElementFilterProxy(void* native, bool owned) : base(native, owned) { }
        public ElementIntersectsElementFilterProxy() { }
    }
    public partial class ElementIntersectsFilterProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe ElementIntersectsFilterProxy(void* native, bool owned) : base(native, owned) { }
        public ElementIntersectsFilterProxy() { }
    }
    public partial class ElementIntersectsSolidFilterProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe ElementIntersectsSolidFilterProxy(void* native, bool owned) : base(native, owned) { }
        public ElementIntersectsSolidFilterProxy() { }
    }
    public partial class ElementProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe ElementProxy(void* native, bool owned) : base(native, owned) { }
        public ElementProxy() { }
        public long getNativeObjectAsElement() => 0L;
    }
    public partial class ExternalDataPropertyInfoProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe ExternalDataPropertyInfoProxy(void* native, bool owned) : base(native, owned) { }
        public ExternalDataPropertyInfoProxy() { }
    }
    public partial class ExternalDataTypeManagerProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe ExternalDataTypeManagerProxy(void* native, bool owned) : base(native, owned) { }
        public ExternalDataTypeManagerProxy() { }
    }
    public partial class ExternalDataTypeProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe ExternalDataTypeProxy(void* native, bool owned) : base(native, owned) { }
        public ExternalDataTypeProxy() { }
    }
    public partial class ExternalResourceReferenceProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe ExternalResourceReferenceProxy(void* native, bool owned) : base(native, owned) { }
        public ExternalResourceReferenceProxy() { }
        public long getNativeObjectAsExternalResourceReference() => 0L;
    }
    public partial class ExtrusionProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe ExtrusionProxy(void* native, bool owned) : base(native, owned) { }
        public ExtrusionProxy() { }
    }
    public partial class FaceSplitterProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe FaceSplitterProxy(void* native, bool owned) : base(native, owned) { }
        public FaceSplitterProxy() { }
    }
    public partial class FilledRegionProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe FilledRegionProxy(void* native, bool owned) : base(native, owned) { }
        public FilledRegionProxy() { }
    }
    public partial class FilledRegionTypeProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe FilledRegionTypeProxy(void* native, bool owned) : base(native, owned) { }
        public FilledRegionTypeProxy() { }
    }
    public partial class FolderItemInfoProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe FolderItemInfoProxy(void* native, bool owned) : base(native, owned) { }
        public FolderItemInfoProxy() { }
    }
    public partial class ForgeTypeIdProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe ForgeTypeIdProxy(void* native, bool owned) : base(native, owned) { }
        public ForgeTypeIdProxy() { }
        public long getNativeObjectAsForgeTypeId() => 0L;
    }
    public partial class FormatOptionsProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe FormatOptionsProxy(void* native, bool owned) : base(native, owned) { }
        public FormatOptionsProxy() { }
        public long getNativeObjectAsFormatOptions() => 0L;
    }
    public partial class GenericFormProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe GenericFormProxy(void* native, bool owned) : base(native, owned) { }
        public GenericFormProxy() { }
    }
    public partial class GenericRepoLocalStorageProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe GenericRepoLocalStorageProxy(void* native, bool owned) : base(native, owned) { }
        public GenericRepoLocalStorageProxy() { }
    }
    public partial class GenericRepoProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe GenericRepoProxy(void* native, bool owned) : base(native, owned) { }
        public GenericRepoProxy() { }
    }
    public partial class GeomCombinationProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe GeomCombinationProxy(void* native, bool owned) : base(native, owned) { }
        public GeomCombinationProxy() { }
    }
    public partial class GeometryObjectProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe GeometryObjectProxy(void* native, bool owned) : base(native, owned) { }
        public GeometryObjectProxy() { }
        public long getNativeObjectAsConstGNode() => 0L;
        public long getNativeObjectAsGNode() => 0L;
    }
    public partial class GridProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe GridProxy(void* native, bool owned) : base(native, owned) { }
        public GridProxy() { }
        public long getNativeObjectAsGrid() => 0L;
    }
    public partial class GridTypeProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe GridTypeProxy(void* native, bool owned) : base(native, owned) { }
        public GridTypeProxy() { }
    }
    public partial class ImageInstanceProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe ImageInstanceProxy(void* native, bool owned) : base(native, owned) { }
        public ImageInstanceProxy() { }
    }
    public partial class ImagePlacementOptionsProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe ImagePlacementOptionsProxy(void* native, bool owned) : base(native, owned) { }
        public ImagePlacementOptionsProxy() { }
        public long getNativeObjectAsImagePlacementOptions() => 0L;
    }
    public partial class ImageTypeOptionsProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe ImageTypeOptionsProxy(void* native, bool owned) : base(native, owned) { }
        public ImageTypeOptionsProxy() { }
        public long getNativeObjectAsImageTypeOptions() => 0L;
    }
    public partial class ImageTypeProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe ImageTypeProxy(void* native, bool owned) : base(native, owned) { }
        public ImageTypeProxy() { }
    }
    public partial class ImageViewProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe ImageViewProxy(void* native, bool owned) : base(native, owned) { }
        public ImageViewProxy() { }
    }
    public partial class ImportInstanceProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe ImportInstanceProxy(void* native, bool owned) : base(native, owned) { }
        public ImportInstanceProxy() { }
    }
    public partial class ImportOptions3DMProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe ImportOptions3DMProxy(void* native, bool owned) : base(native, owned) { }
        public ImportOptions3DMProxy() { }
        public long getNativeObjectAsImportOptions3DM() => 0L;
    }
    public partial class IndependentTagProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe IndependentTagProxy(void* native, bool owned) : base(native, owned) { }
        public IndependentTagProxy() { }
    }
    public partial class InsertableObjectProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe InsertableObjectProxy(void* native, bool owned) : base(native, owned) { }
        public InsertableObjectProxy() { }
    }
    public partial class InstanceProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe InstanceProxy(void* native, bool owned) : base(native, owned) { }
        public InstanceProxy() { }
    }
    public partial class InternalOriginProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe InternalOriginProxy(void* native, bool owned) : base(native, owned) { }
        public InternalOriginProxy() { }
    }
    public partial class LeaderProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe LeaderProxy(void* native, bool owned) : base(native, owned) { }
        public LeaderProxy() { }
        public long getNativeObjectAsLeader() => 0L;
    }
    public partial class LevelAssociationDataProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe LevelAssociationDataProxy(void* native, bool owned) : base(native, owned) { }
        public LevelAssociationDataProxy() { }
    }
    public partial class LevelProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe LevelProxy(void* native, bool owned) : base(native, owned) { }
        public LevelProxy() { }
        public long getNativeObjectAsLevel() => 0L;
    }
    public partial class LevelTypeProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe LevelTypeProxy(void* native, bool owned) : base(native, owned) { }
        public LevelTypeProxy() { }
    }
    public partial class LineProxy : Autodesk.Revit.Proxy.DB.CurveProxy
    {
        internal unsafe LineProxy(void* native, bool owned) : base(native, owned) { }
        public LineProxy() { }
        public long getNativeObjectAsConstGLine() => 0L;
        public long getNativeObjectAsGLine() => 0L;
    }
    public partial class MultiSegmentGridProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe MultiSegmentGridProxy(void* native, bool owned) : base(native, owned) { }
        public MultiSegmentGridProxy() { }
    }
    public partial class OBJImportOptionsProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe OBJImportOptionsProxy(void* native, bool owned) : base(native, owned) { }
        public OBJImportOptionsProxy() { }
        public long getNativeObjectAsOBJImportOptions() => 0L;
    }
    public partial class OrdinateDimensionSettingProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe OrdinateDimensionSettingProxy(void* native, bool owned) : base(native, owned) { }
        public OrdinateDimensionSettingProxy() { }
        public long getNativeObjectAsOrdinateDimSetting() => 0L;
    }
    public partial class PlanViewRangeProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe PlanViewRangeProxy(void* native, bool owned) : base(native, owned) { }
        public PlanViewRangeProxy() { }
        public long getNativeObjectAsPlanViewRange() => 0L;
    }
    public partial class PlaneProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe PlaneProxy(void* native, bool owned) : base(native, owned) { }
        public PlaneProxy() { }
        public long getNativeObjectAsPlane() => 0L;
    }
    public partial class ProjectLocationProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe ProjectLocationProxy(void* native, bool owned) : base(native, owned) { }
        public ProjectLocationProxy() { }
    }
    public partial class ProjectPositionProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe ProjectPositionProxy(void* native, bool owned) : base(native, owned) { }
        public ProjectPositionProxy() { }
        public long getNativeObjectAsProjectPosition() => 0L;
    }
    public partial class ReferencePointProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe ReferencePointProxy(void* native, bool owned) : base(native, owned) { }
        public ReferencePointProxy() { }
        public long getNativeObjectAsReferencePoint() => 0L;
    }
    public partial class ReferenceProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe ReferenceProxy(void* native, bool owned) : base(native, owned) { }
        public ReferenceProxy() { }
        public long getNativeObjectAsConstPick() => 0L;
        public long getNativeObjectAsPick() => 0L;
    }
    public partial class RenderingSettingsProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe RenderingSettingsProxy(void* native, bool owned) : base(native, owned) { }
        public RenderingSettingsProxy() { }
        public long getNativeObjectAsGRenderSettings() => 0L;
    }
    public partial class SATImportOptionsProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe SATImportOptionsProxy(void* native, bool owned) : base(native, owned) { }
        public SATImportOptionsProxy() { }
        public long getNativeObjectAsSATImportOptions() => 0L;
    }
    public partial class SKPImportOptionsProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe SKPImportOptionsProxy(void* native, bool owned) : base(native, owned) { }
        public SKPImportOptionsProxy() { }
        public long getNativeObjectAsSKPImportOptions() => 0L;
    }
    public partial class STLImportOptionsProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe STLImportOptionsProxy(void* native, bool owned) : base(native, owned) { }
        public STLImportOptionsProxy() { }
        public long getNativeObjectAsSTLImportOptions() => 0L;
    }
    public partial class ScheduleDefinitionProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe ScheduleDefinitionProxy(void* native, bool owned) : base(native, owned) { }
        public ScheduleDefinitionProxy() { }
    }
    public partial class ScheduleFieldProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe ScheduleFieldProxy(void* native, bool owned) : base(native, owned) { }
        public ScheduleFieldProxy() { }
        public long getNativeObjectAsScheduleField() => 0L;
    }
    public partial class ScheduleHeightsOnSheetProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe ScheduleHeightsOnSheetProxy(void* native, bool owned) : base(native, owned) { }
        public ScheduleHeightsOnSheetProxy() { }
    }
    public partial class SiteLocationProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe SiteLocationProxy(void* native, bool owned) : base(native, owned) { }
        public SiteLocationProxy() { }
        public long getNativeObjectAsGeoSite() => 0L;
    }
    public partial class SketchPlaneProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe SketchPlaneProxy(void* native, bool owned) : base(native, owned) { }
        public SketchPlaneProxy() { }
        public long getNativeObjectAsSketchPlane() => 0L;
    }
    public partial class SolidProxy : Autodesk.Revit.Proxy.DB.GeometryObjectProxy
    {
        internal unsafe SolidProxy(void* native, bool owned) : base(native, owned) { }
        public SolidProxy() { }
        public long getNativeObjectAsConstGBRep() => 0L;
    }
    public partial class SubelementProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe SubelementProxy(void* native, bool owned) : base(native, owned) { }
        public SubelementProxy() { }
        public long getNativeObjectAsSubelement() => 0L;
    }
    public partial class TransformProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe TransformProxy(void* native, bool owned) : base(native, owned) { }
        public TransformProxy() { }
        public long getNativeObjectAsTrf() => 0L;
    }
    public partial class View3DProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe View3DProxy(void* native, bool owned) : base(native, owned) { }
        public View3DProxy() { }
    }
    public partial class ViewDraftingProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe ViewDraftingProxy(void* native, bool owned) : base(native, owned) { }
        public ViewDraftingProxy() { }
    }
    public partial class ViewOrientation3DProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe ViewOrientation3DProxy(void* native, bool owned) : base(native, owned) { }
        public ViewOrientation3DProxy() { }
        public long getNativeObjectAsViewOrientation3D() => 0L;
    }
    public partial class ViewPlanProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe ViewPlanProxy(void* native, bool owned) : base(native, owned) { }
        public ViewPlanProxy() { }
    }
    public partial class ViewProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe ViewProxy(void* native, bool owned) : base(native, owned) { }
        public ViewProxy() { }
        public long getNativeObjectAsDBView() => 0L;
    }
    public partial class ViewScheduleExportOptionsProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe ViewScheduleExportOptionsProxy(void* native, bool owned) : base(native, owned) { }
        public ViewScheduleExportOptionsProxy() { }
        public long getNativeObjectAsViewScheduleExportOptions() => 0L;
    }
    public partial class ViewScheduleProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe ViewScheduleProxy(void* native, bool owned) : base(native, owned) { }
        public ViewScheduleProxy() { }
    }
    public partial class ViewSectionProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe ViewSectionProxy(void* native, bool owned) : base(native, owned) { }
        public ViewSectionProxy() { }
    }
    public partial class ViewSheetProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe ViewSheetProxy(void* native, bool owned) : base(native, owned) { }
        public ViewSheetProxy() { }
    }
    public partial class ViewportProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe ViewportProxy(void* native, bool owned) : base(native, owned) { }
        public ViewportProxy() { }
        public long getNativeObjectAsViewport() => 0L;
    }
}
