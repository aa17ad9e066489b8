/*
 * Builds the drop-down list for a grid column in which each row picks either a Revit category or
 * an element type class. The constructor merges two sources. The first is the document's
 * categories, minus the shared annotation categories and ignoredCats. The second is the non-family
 * element types, minus ignoredTypes, giving one entry per runtime type. The merged list is sorted
 * by display name and bound as the column's data source, with id as the stored value. The static
 * constructor fills both ignore lists before any instance is built.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Precast.UI.Config;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Analysis;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.DB.Structure;
namespace Jalranix.ZALRERIO.UserInterface
{
	using ElementType = Autodesk.Revit.DB.ElementType;
	public class ItDataGridCategoryColumn : DataGridViewComboBoxColumn
	{
		/// <summary>
		/// Compared with an element's exact runtime type from GetType, so a subclass of a listed
		/// class is not excluded unless it is listed itself; holding typeof(ElementType) drops only
		/// elements whose runtime type is that base class.
		/// </summary>
		protected static List<System.Type> ignoredTypes;
		/// <summary>
		/// Built-in categories left out of the list even when the document defines them; each
		/// document category is tested through its toBuiltIn value.
		/// </summary>
		protected static List<BuiltInCategory> ignoredCats;
		/// <summary>
		/// These names refer to properties of ItCategoryComboBoxData: a cell stores and binds the
		/// entry's id and shows its DisplayName.
		/// </summary>
		public readonly string valueMember = "id";
		public readonly string dataPropertyName = "id";
		public readonly string displayMember = "DisplayName";
		private readonly Document doc;
		public ItDataGridCategoryColumn(DataGridView view, int index, Document doc)
		{
			this.doc = doc;
			Categories categories = doc.Settings.Categories;
			// Keeps a document category only if its built-in value is neither in the shared
			// annotation list nor in ignoredCats.
			List<Category> list = (from c in categories.OfType<Category>().WhereNot(delegate(Category c)
			{
				BuiltInCategory cat = c.toBuiltIn();
				return Autodesk.Precast.UI.Config.ItAnnotationCategoriesList.annotationCategoriesList.Contains(cat);
			})
				.WhereNot((Category c) => ignoredCats.Contains(c.toBuiltIn()))
				select c).ToList();
			// One entry per remaining category; element type entries are appended to this same
			// list below.
			List<ItCategoryComboBoxData> categoryList = (from cat in list
				select new ItCategoryComboBoxData(cat, doc)).ToList();
			// Family symbols are dropped first, so only system types take part, and then any type
			// whose runtime class is in ignoredTypes.
			IEnumerable<ElementType> enumerable = from ft in new FilteredElementCollector(doc).OfClass(typeof(ElementType)).OfType<ElementType>().WhereNot((ElementType et) => et is FamilySymbol)
				.WhereNot(delegate(ElementType et)
				{
					return ignoredTypes.Contains(et.GetType());
				})
				select ft;
			// hashSet marks runtime types that already have an entry, dictionary holds the latest
			// uncategorized element per runtime type, and hashSet2 marks types whose stored
			// uncategorized element has been consumed.
			HashSet<System.Type> hashSet = new HashSet<System.Type>();
			Dictionary<System.Type, ElementType> dictionary = new Dictionary<System.Type, ElementType>();
			HashSet<System.Type> hashSet2 = new HashSet<System.Type>();
			foreach (ElementType item in enumerable)
			{
				System.Type type = item.GetType();
				Category category = item.Category;
				// An element with no category only records itself for its runtime type and adds
				// nothing; if no categorized element of that type follows, the type gets no entry.
				if (category == null)
				{
					dictionary[type] = item;
					continue;
				}
				// Runs at most once per runtime type, and only when an uncategorized element of it
				// came earlier; the entry is built from the current categorized item and the
				// stored element is dropped. Example: A (no category) then B (categorized) of one
				// type add an entry from B here and one from B at the next check.
				if (!hashSet2.Contains(type) && dictionary.ContainsKey(type))
				{
					categoryList.Add(new ItCategoryComboBoxData(item));
					dictionary.Remove(type);
					hashSet2.Add(type);
				}
				// The first categorized element of each runtime type supplies that type's entry;
				// with elements X1, X2 of one type and Y of another, entries come from X1 and Y
				// only.
				if (!hashSet.Contains(type))
				{
					hashSet.Add(type);
					categoryList.Add(new ItCategoryComboBoxData(item));
				}
			}
			// Categories and type entries end up interleaved by DisplayName under the current
			// culture's ordering, so the order can differ between UI languages.
			categoryList.Sort(delegate(ItCategoryComboBoxData left, ItCategoryComboBoxData right)
			{
				return string.Compare(left.DisplayName, right.DisplayName, System.StringComparison.CurrentCulture);
			});
			DataSource = categoryList;
			ValueMember = valueMember;
			DataPropertyName = dataPropertyName;
			DisplayMember = displayMember;
			HeaderText = JalranixLocalisation.Localisation.Localise("columnCategorie");
			DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
		}
		/// <summary>
		/// Runs once before the first instance is built, so both lists are complete when any
		/// constructor filters with them; every column instance shares them.
		/// </summary>
		static ItDataGridCategoryColumn()
		{
			ignoredTypes = new List<System.Type>();
			ignoredCats = new List<BuiltInCategory>();
			// Values are raw numbers cast to BuiltInCategory and matched against each category's
			// toBuiltIn result.
			ignoredCats.Add((BuiltInCategory)(-2000304L));
			ignoredCats.Add((BuiltInCategory)(-2000303L));
			ignoredCats.Add((BuiltInCategory)(-2008185L));
			ignoredCats.Add((BuiltInCategory)(-2008186L));
			ignoredCats.Add((BuiltInCategory)(-2009645L));
			ignoredCats.Add((BuiltInCategory)(-2009648L));
			ignoredCats.Add((BuiltInCategory)(-2009647L));
			ignoredCats.Add((BuiltInCategory)(-2009646L));
			ignoredCats.Add((BuiltInCategory)(-2001333L));
			ignoredCats.Add((BuiltInCategory)(-2009003L));
			ignoredCats.Add((BuiltInCategory)(-2003200L));
			ignoredCats.Add((BuiltInCategory)(-2000267L));
			ignoredCats.Add((BuiltInCategory)(-2005301L));
			ignoredCats.Add((BuiltInCategory)(-2009633L));
			ignoredCats.Add((BuiltInCategory)(-2009630L));
			ignoredCats.Add((BuiltInCategory)(-2000038L));
			ignoredCats.Add((BuiltInCategory)(-2009636L));
			ignoredCats.Add((BuiltInCategory)(-2000173L));
			ignoredCats.Add((BuiltInCategory)(-2000323L));
			ignoredCats.Add((BuiltInCategory)(-2000322L));
			ignoredCats.Add((BuiltInCategory)(-2000340L));
			ignoredCats.Add((BuiltInCategory)(-2008015L));
			ignoredCats.Add((BuiltInCategory)(-2001370L));
			ignoredCats.Add((BuiltInCategory)(-2009017L));
			ignoredCats.Add((BuiltInCategory)(-2009016L));
			ignoredCats.Add((BuiltInCategory)(-2000190L));
			ignoredCats.Add((BuiltInCategory)(-2009639L));
			ignoredCats.Add((BuiltInCategory)(-2000032L));
			ignoredCats.Add((BuiltInCategory)(-2009643L));
			ignoredCats.Add((BuiltInCategory)(-2001100L));
			ignoredCats.Add((BuiltInCategory)(-2008090L));
			ignoredCats.Add((BuiltInCategory)(-2008107L));
			ignoredCats.Add((BuiltInCategory)(-2000196L));
			ignoredCats.Add((BuiltInCategory)(-2005204L));
			ignoredCats.Add((BuiltInCategory)(-2009641L));
			ignoredCats.Add((BuiltInCategory)(-2000051L));
			ignoredCats.Add((BuiltInCategory)(-2009657L));
			ignoredCats.Add((BuiltInCategory)(-2005210L));
			ignoredCats.Add((BuiltInCategory)(-2005200L));
			ignoredCats.Add((BuiltInCategory)(-2000194L));
			ignoredCats.Add((BuiltInCategory)(-2000700L));
			ignoredCats.Add((BuiltInCategory)(-2003600L));
			ignoredCats.Add((BuiltInCategory)(-2000269L));
			ignoredCats.Add((BuiltInCategory)(-2009009L));
			ignoredCats.Add((BuiltInCategory)(-2008043L));
			ignoredCats.Add((BuiltInCategory)(-2010001L));
			ignoredCats.Add((BuiltInCategory)(-2003101L));
			ignoredCats.Add((BuiltInCategory)(-2000560L));
			ignoredCats.Add((BuiltInCategory)(-2009000L));
			ignoredCats.Add((BuiltInCategory)(-2001220L));
			ignoredCats.Add((BuiltInCategory)(-2001180L));
			ignoredCats.Add((BuiltInCategory)(-2000035L));
			ignoredCats.Add((BuiltInCategory)(-2000160L));
			ignoredCats.Add((BuiltInCategory)(-2008125L));
			ignoredCats.Add((BuiltInCategory)(-2003100L));
			ignoredCats.Add((BuiltInCategory)(-2001260L));
			ignoredCats.Add((BuiltInCategory)(-2000120L));
			ignoredCats.Add((BuiltInCategory)(-2001327L));
			ignoredCats.Add((BuiltInCategory)(-2008101L));
			ignoredCats.Add((BuiltInCategory)(-2001340L));
			ignoredCats.Add((BuiltInCategory)(-2000279L));
			ignoredCats.Add((BuiltInCategory)(-2009642L));
			ignoredCats.Add((BuiltInCategory)(-2009640L));
			ignoredCats.Add((BuiltInCategory)(-2000011L));
			ignoredCats.Add((BuiltInCategory)(-2008111L));
			// Runtime classes excluded from the element type entries, matched by exact type.
			ignoredTypes.Add(typeof(AnalyticalLinkType));
			ignoredTypes.Add(typeof(AnnotationSymbolType));
			ignoredTypes.Add(typeof(AreaLoadType));
			ignoredTypes.Add(typeof(AssemblyType));
			ignoredTypes.Add(typeof(BeamSystemType));
			ignoredTypes.Add(typeof(BuildingPadType));
			ignoredTypes.Add(typeof(CableTrayType));
			ignoredTypes.Add(typeof(CeilingType));
			ignoredTypes.Add(typeof(ConceptualConstructionType));
			ignoredTypes.Add(typeof(ConduitType));
			ignoredTypes.Add(typeof(ContinuousRailType));
			ignoredTypes.Add(typeof(CutMarkType));
			ignoredTypes.Add(typeof(CurtainSystemType));
			ignoredTypes.Add(typeof(DimensionType));
			ignoredTypes.Add(typeof(DistributionSysType));
			ignoredTypes.Add(typeof(DuctType));
			ignoredTypes.Add(typeof(ElementType));
			ignoredTypes.Add(typeof(FabricAreaType));
			ignoredTypes.Add(typeof(FabricSheetType));
			ignoredTypes.Add(typeof(FilledRegionType));
			ignoredTypes.Add(typeof(FlexDuctType));
			ignoredTypes.Add(typeof(FlexPipeType));
			ignoredTypes.Add(typeof(FloorType));
			ignoredTypes.Add(typeof(FluidType));
			ignoredTypes.Add(typeof(GridType));
			ignoredTypes.Add(typeof(GroupType));
			ignoredTypes.Add(typeof(LevelType));
			ignoredTypes.Add(typeof(LineAndTextAttrSymbol));
			ignoredTypes.Add(typeof(LineLoadType));
			ignoredTypes.Add(typeof(MechanicalSystemType));
			ignoredTypes.Add(typeof(MEPBuildingConstruction));
			ignoredTypes.Add(typeof(ModelTextType));
			ignoredTypes.Add(typeof(MultiReferenceAnnotationType));
			ignoredTypes.Add(typeof(PipeType));
			ignoredTypes.Add(typeof(PipeScheduleType));
			ignoredTypes.Add(typeof(PipingSystemType));
			ignoredTypes.Add(typeof(PointCloudType));
			ignoredTypes.Add(typeof(PointLoadType));
			ignoredTypes.Add(typeof(RailingType));
			ignoredTypes.Add(typeof(RebarCoverType));
			ignoredTypes.Add(typeof(RebarHookType));
			ignoredTypes.Add(typeof(RebarBarType));
			ignoredTypes.Add(typeof(RebarShape));
			ignoredTypes.Add(typeof(RevitLinkType));
			ignoredTypes.Add(typeof(RoofType));
			ignoredTypes.Add(typeof(SiteLocation));
			ignoredTypes.Add(typeof(SpotDimensionType));
			ignoredTypes.Add(typeof(StairsLandingType));
			ignoredTypes.Add(typeof(StairsPathType));
			ignoredTypes.Add(typeof(StairsRunType));
			ignoredTypes.Add(typeof(StairsType));
			ignoredTypes.Add(typeof(TemperatureRatingType));
			ignoredTypes.Add(typeof(TextElementType));
			ignoredTypes.Add(typeof(TextNoteType));
			ignoredTypes.Add(typeof(TilePattern));
			ignoredTypes.Add(typeof(ViewFamilyType));
			ignoredTypes.Add(typeof(VoltageType));
			ignoredTypes.Add(typeof(WallType));
			ignoredTypes.Add(typeof(WireMaterialType));
			ignoredTypes.Add(typeof(WireType));
		}
	}
}
