/*
 * Builds IFC2X3 property sets, plus one element quantity, that carry AISC EM11 fields for Advance
 * Steel parts, bolt patterns, nuts, washers and welds. Every public method follows the same path:
 * it creates a set, takes a fresh GlobalId and the shared owner history from the ContextIFC
 * singleton, and builds its properties through PropertiesUtils. It then adds the set to
 * EbInstanceModel.EarlyBindingInstanceModel before returning it, so ContextIFC.Instance must be
 * ready before any call. Material, Bolt and Weld read catalog rows from ASRepository repositories
 * that are disposed at the end of their using blocks, and DrawingNumber asks a reflectively loaded
 * assembly for drawing files. Only Material and DrawingNumber can return null, and when they do
 * they add nothing to the model.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace IFCPlugin
{
	#region AISC_EM11_Psets

	/// <summary>
	/// Stateless collection of static builders; everything they share lives in the ContextIFC
	/// singleton and the early-binding instance model.
	/// </summary>
	class AISC_EM11_Psets
    {
		/// <summary>
		/// Writes PieceMark from a position number, MainPieceTag from IsMainPart and PrelimMark
		/// from PreliminaryPartNumber, and leaves IndicationMark and BarCode as null values.
		/// </summary>
		public static IFC2X3.IfcPropertySet PieceIdentification(Autodesk.AdvanceSteel.ConstructionTypes.MainAlias obj, IFC2X3.IfcUnit unit, bool useMainPartNumber = false)
		{
			IFC2X3.IfcPropertySet pset = new IFC2X3.IfcPropertySet();
			// Each call draws a new id from the context, so calling a builder twice for one
			// element yields two distinct sets.
			pset.GlobalId = ContextIFC.Instance.GetIfcGloballyUniqueId();
			pset.OwnerHistory = ContextIFC.Instance.IfcOwnerHistory;
			pset.Name = "AISC_EM11_Pset_PieceIdentification";
			pset.Description = null;
			List<IFC2X3.IfcProperty> atts = [];
			// The single-part number is always read first and is only overwritten when the caller
			// passes useMainPartNumber as true.
			var defaultValue = obj.GetSinglePartPositionNumber();
            if (useMainPartNumber)
            {
                defaultValue = obj.GetMainPartPositionNumber();
            }
			atts.Add(PropertiesUtils.CreatePropertySingleValue("PieceMark", null, typeof(IFC2X3.IfcIdentifier), defaultValue, unit));
			atts.Add(PropertiesUtils.CreatePropertySingleValue("IndicationMark", null, typeof(IFC2X3.IfcIdentifier), null, unit));
			atts.Add(PropertiesUtils.CreatePropertySingleValue("MainPieceTag", null, typeof(IFC2X3.IfcBoolean), obj.IsMainPart, unit));
			atts.Add(PropertiesUtils.CreatePropertySingleValue("PrelimMark", null, typeof(IFC2X3.IfcIdentifier), obj.PreliminaryPartNumber, unit));
			atts.Add(PropertiesUtils.CreatePropertySingleValue("BarCode", null, typeof(IFC2X3.IfcIdentifier), null, unit));
			pset.HasProperties = atts;
			// Registration happens before the return, so the set is part of the model even if the
			// caller drops the returned object.
			EbInstanceModel.EarlyBindingInstanceModel.Add(pset);
			return pset;
		}

		/// <summary>
		/// Emits one LayoutTolerance property whose value is fixed and does not depend on obj.
		/// </summary>
		public static IFC2X3.IfcPropertySet ToleranceForLayout(Autodesk.AdvanceSteel.ConstructionTypes.MainAlias obj, IFC2X3.IfcUnit unit)
		{
			IFC2X3.IfcPropertySet pset = new IFC2X3.IfcPropertySet();
			pset.GlobalId = ContextIFC.Instance.GetIfcGloballyUniqueId();
			pset.OwnerHistory = ContextIFC.Instance.IfcOwnerHistory;
			pset.Name = "AISC_EM11_Pset_ToleranceForLayout";
			pset.Description = null;
			List<IFC2X3.IfcProperty> atts = [];
			// The 0.001 is passed straight to the helper, without the UnitsManager conversion that
			// Bolt, Nut and Washer apply to their lengths.
			atts.Add(PropertiesUtils.CreatePropertySingleValue("LayoutTolerance", null, typeof(IFC2X3.IfcPositiveLengthMeasure), 0.001, unit));
			pset.HasProperties = atts;
			EbInstanceModel.EarlyBindingInstanceModel.Add(pset);
			return pset;
		}

		/// <summary>
		/// Emits a CastellationType enumerated property with no chosen value, followed by six
		/// length properties that are all fixed at 1.
		/// </summary>
		public static IFC2X3.IfcPropertySet Castellation(Autodesk.AdvanceSteel.ConstructionTypes.MainAlias obj, IFC2X3.IfcUnit unit)
		{
			IFC2X3.IfcPropertySet pset = new IFC2X3.IfcPropertySet();
			pset.GlobalId = ContextIFC.Instance.GetIfcGloballyUniqueId();
			pset.OwnerHistory = ContextIFC.Instance.IfcOwnerHistory;
			pset.Name = "AISC_EM11_Pset_Castellation";
			pset.Description = null;
			List<IFC2X3.IfcProperty> atts = [];

            // These four labels become the allowed values of the enumeration that CastellationType
            // refers to.
            List<object> castallation_types = ["Circular", "Hexagonal", "Octagonal", "Undefined"];
            var castallation_types_enum = PropertiesUtils.CreatePropertyEnumeration("PEnum_Castellation", typeof(IFC2X3.IfcIdentifier), castallation_types, unit);
            // The empty list means no value is selected; the enumeration object built just above
            // is passed along as the reference of allowed values.
            atts.Add(PropertiesUtils.CreatePropertyEnumeratedValue("CastellationType", null, typeof(IFC2X3.IfcIdentifier), [], castallation_types_enum));
			atts.Add(PropertiesUtils.CreatePropertySingleValue("CastellationEndPostWidth1", null, typeof(IFC2X3.IfcPositiveLengthMeasure), 1, unit));
			atts.Add(PropertiesUtils.CreatePropertySingleValue("CastellationEndPostWidth2", null, typeof(IFC2X3.IfcPositiveLengthMeasure), 1, unit));
			atts.Add(PropertiesUtils.CreatePropertySingleValue("CastellationSpacing", null, typeof(IFC2X3.IfcPositiveLengthMeasure), 1, unit));
			atts.Add(PropertiesUtils.CreatePropertySingleValue("CastellationHeight", null, typeof(IFC2X3.IfcPositiveLengthMeasure), 1, unit));
			atts.Add(PropertiesUtils.CreatePropertySingleValue("CastellationWidth", null, typeof(IFC2X3.IfcPositiveLengthMeasure), 1, unit));
			atts.Add(PropertiesUtils.CreatePropertySingleValue("CastellationDepth", null, typeof(IFC2X3.IfcPositiveLengthMeasure), 1, unit));
			pset.HasProperties = atts;
			EbInstanceModel.EarlyBindingInstanceModel.Add(pset);
			return pset;
		}
		/// <summary>
		/// Maps a catalog material group number to a label: 1 gives Steel, 2 Concrete, 3 Timber,
		/// and 4, 0, negatives or any other number give Others.
		/// </summary>
		private static string ConvertMaterialTypeToStr(int matGroup)
		{
			string matGroupStr = "Others";
			switch (matGroup)
			{
				case 1:
					matGroupStr = "Steel";
					break;
				case 2:
					matGroupStr = "Concrete";
					break;
				case 3:
					matGroupStr = "Timber";
					break;
				case 4:
					matGroupStr = "Others";
					break;
				default:
					matGroupStr = "Others";
					break;
			}
			return matGroupStr;
		}
		/// <summary>
		/// Looks up the catalog material whose Key equals obj.Material; when no row matches,
		/// returns null and adds nothing to the model.
		/// </summary>
		public static IFC2X3.IfcPropertySet Material(Autodesk.AdvanceSteel.ConstructionTypes.MainAlias obj, IFC2X3.IfcUnit unit)
		{
			IFC2X3.IfcPropertySet pset = null;
			// The repository is disposed when this block ends, so the lookup and every read of the
			// material's fields stay inside it.
			using (var materialRepo = ASRepository.RepositoryFactory.GetRepository<ASDataObjects.AstorBase.Material>())
			{
				var criteriaName = "Key";

				var material = materialRepo.Select(new ASRepository.Criteria.SingleSelByPropValue<ASDataObjects.AstorBase.Material, string>(criteriaName, obj.Material));

				if (material != null)
				{
					pset = new IFC2X3.IfcPropertySet();
					pset.GlobalId = ContextIFC.Instance.GetIfcGloballyUniqueId();
					pset.OwnerHistory = ContextIFC.Instance.IfcOwnerHistory;
					pset.Name = "AISC_EM11_Pset_Material";
					pset.Description = null;
					List<IFC2X3.IfcProperty> atts = [];
					// MaterialID comes from the catalog row's Key rather than from obj.Material
					// directly.
					atts.Add(PropertiesUtils.CreatePropertySingleValue("MaterialID", null, typeof(IFC2X3.IfcIdentifier), material.Key, unit));
					atts.Add(PropertiesUtils.CreatePropertySingleValue("MateriaGrade", null, typeof(IFC2X3.IfcIdentifier), null, unit));
					atts.Add(PropertiesUtils.CreatePropertySingleValue("MaterialCertification", null, typeof(IFC2X3.IfcIdentifier), null, unit));
					// A null Group becomes 0 through GetValueOrDefault, which the mapper turns
					// into Others.
					atts.Add(PropertiesUtils.CreatePropertySingleValue("MaterialType", null, typeof(IFC2X3.IfcIdentifier), ConvertMaterialTypeToStr(material.Group.GetValueOrDefault()), unit));
					pset.HasProperties = atts;
					EbInstanceModel.EarlyBindingInstanceModel.Add(pset);
				}
			}

			return pset;
		}
        /// <summary>
        /// Emits Status and ChangeStatus as enumerated properties with the single value Default and
        /// no enumeration reference, plus StatusApproved set to true.
        /// </summary>
        public static IFC2X3.IfcPropertySet StatusInformation(Autodesk.AdvanceSteel.ConstructionTypes.MainAlias obj, IFC2X3.IfcUnit unit)
		{
			IFC2X3.IfcPropertySet pset = new IFC2X3.IfcPropertySet();
			pset.GlobalId = ContextIFC.Instance.GetIfcGloballyUniqueId();
			pset.OwnerHistory = ContextIFC.Instance.IfcOwnerHistory;
			pset.Name = "AISC_EM11_Pset_StatusInformation";
			pset.Description = null;
			List<IFC2X3.IfcProperty> atts = [];

			List<object> statusTypes = ["Default", "ReadyForProcurement", "ReadyForMill", "IssuedForFabrication"];
            atts.Add(PropertiesUtils.CreatePropertyEnumeratedValue("Status", null, typeof(IFC2X3.IfcLabel), ["Default"], null));
            atts.Add(PropertiesUtils.CreatePropertyEnumeratedValue("ChangeStatus", null, typeof(IFC2X3.IfcLabel), ["Default"], null));
            atts.Add(PropertiesUtils.CreatePropertySingleValue("StatusApproved", null, typeof(IFC2X3.IfcBoolean), true, unit));
			pset.HasProperties = atts;
			EbInstanceModel.EarlyBindingInstanceModel.Add(pset);
			return pset;
		}
		/// <summary>
		/// Emits a single VersionNumber property whose value is null.
		/// </summary>
		public static IFC2X3.IfcPropertySet VersionInformation(Autodesk.AdvanceSteel.ConstructionTypes.MainAlias obj, IFC2X3.IfcUnit unit)
		{
			IFC2X3.IfcPropertySet pset = new IFC2X3.IfcPropertySet();
			pset.GlobalId = ContextIFC.Instance.GetIfcGloballyUniqueId();
			pset.OwnerHistory = ContextIFC.Instance.IfcOwnerHistory;
			pset.Name = "AISC_EM11_Pset_VersionInformation";
			pset.Description = null;
			List<IFC2X3.IfcProperty> atts = [];
			atts.Add(PropertiesUtils.CreatePropertySingleValue("VersionNumber", null, typeof(IFC2X3.IfcIdentifier), null, unit));
			pset.HasProperties = atts;
			EbInstanceModel.EarlyBindingInstanceModel.Add(pset);
			return pset;
		}
		/// <summary>
		/// Collects the detail drawing names for the part's main position number; returns null
		/// whenever the assembly, the class or any drawing is missing.
		/// </summary>
		public static IFC2X3.IfcPropertySet DrawingNumber(Autodesk.AdvanceSteel.ConstructionTypes.MainAlias obj, IFC2X3.IfcUnit unit)
		{
			IFC2X3.IfcPropertySet pset = null;
			// A null result here means the assembly could not be loaded, and the method skips
			// straight to returning null.
			var asmgdAssembly = Utils.TryLoadAssembly("ASMgd");
			if (asmgdAssembly != null)
			{
				var types = asmgdAssembly.GetTypes();
				if (types != null && types.Length > 0)
				{
					// The class name is matched ignoring case, and the first class that matches is
					// used.
					var ksClass = types.Where(t => t.IsClass && t.Name.Equals("KernelServices", StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
					if (ksClass != null)
					{
						// The class needs a public parameterless constructor, and the method
						// result must be a string array; the loop below reads its Length, so it
						// must not be null.
						var ksInstance = Activator.CreateInstance(ksClass);
						var drawings = (string[])ksClass.GetMethod("GetMainPartDetailDrawingsOf")
							.Invoke(ksInstance, new object[] { obj.GetMainPartPositionNumber() });
						// Keeps only the bare file name of each entry, for example dwgs\D-101.dwg
						// becomes D-101.
						for (int i = 0, n = drawings.Length; i < n; i++)
							drawings[i] = Path.GetFileNameWithoutExtension(drawings[i]);

						var detailingDrawings = PropertiesUtils.CreatePropertyListValue("DrawingNumber", null, typeof(IFC2X3.IfcIdentifier), drawings.ToList<object>(), unit);
						// The set is only built and registered when the list helper produced at
						// least one value; an empty result falls through to the null return.
						if (detailingDrawings.ListValues.Count > 0)
						{
							IFC2X3.IfcPropertySet pset2 = new IFC2X3.IfcPropertySet();
							pset2.GlobalId = ContextIFC.Instance.GetIfcGloballyUniqueId();
							pset2.OwnerHistory = ContextIFC.Instance.IfcOwnerHistory;
							pset2.Name = "AISC_EM11_Pset_DrawingNumber";
							pset2.Description = null;
							List<IFC2X3.IfcProperty> atts2 = [];
							atts2.Add(detailingDrawings);
							pset2.HasProperties = atts2;
							EbInstanceModel.EarlyBindingInstanceModel.Add(pset2);
							return pset2;
						}
					}
				}
			}
			return pset;
		}
		/// <summary>
		/// PhaseSequenceID and SequenceLevel are fixed at 0, and OnSiteBy carries obj.DeliveryDate
		/// typed as an IfcTimeStamp.
		/// </summary>
		public static IFC2X3.IfcPropertySet SchedulingInformation(Autodesk.AdvanceSteel.ConstructionTypes.MainAlias obj, IFC2X3.IfcUnit unit)
		{
			IFC2X3.IfcPropertySet pset = new IFC2X3.IfcPropertySet();
			pset.GlobalId = ContextIFC.Instance.GetIfcGloballyUniqueId();
			pset.OwnerHistory = ContextIFC.Instance.IfcOwnerHistory;
			pset.Name = "AISC_EM11_Pset_SchedulingInformation";
			pset.Description = null;
			List<IFC2X3.IfcProperty> atts = [];
			atts.Add(PropertiesUtils.CreatePropertySingleValue("PhaseSequenceID", null, typeof(IFC2X3.IfcIdentifier), 0, unit));
			atts.Add(PropertiesUtils.CreatePropertySingleValue("SequenceLevel", null, typeof(IFC2X3.IfcIdentifier), 0, unit));
			atts.Add(PropertiesUtils.CreatePropertySingleValue("OnSiteBy", null, typeof(IFC2X3.IfcTimeStamp), obj.DeliveryDate, unit));
			pset.HasProperties = atts;
			EbInstanceModel.EarlyBindingInstanceModel.Add(pset);
			return pset;
		}
		/// <summary>
		/// Emits five identification properties, all with null values.
		/// </summary>
		public static IFC2X3.IfcPropertySet AssemblyIdentification(Autodesk.AdvanceSteel.ConstructionTypes.MainAlias obj, IFC2X3.IfcUnit unit)
		{
			IFC2X3.IfcPropertySet pset = new IFC2X3.IfcPropertySet();
			pset.GlobalId = ContextIFC.Instance.GetIfcGloballyUniqueId();
			pset.OwnerHistory = ContextIFC.Instance.IfcOwnerHistory;
			pset.Name = "AISC_EM11_Pset_AssemblyIdentification";
			pset.Description = null;
			List<IFC2X3.IfcProperty> atts = [];
			atts.Add(PropertiesUtils.CreatePropertySingleValue("AssemblyMark", null, typeof(IFC2X3.IfcIdentifier), null, unit));
			atts.Add(PropertiesUtils.CreatePropertySingleValue("ClientMark", null, typeof(IFC2X3.IfcIdentifier), null, unit));
			atts.Add(PropertiesUtils.CreatePropertySingleValue("PrelimMark", null, typeof(IFC2X3.IfcIdentifier), null, unit));
			atts.Add(PropertiesUtils.CreatePropertySingleValue("ShippingMark", null, typeof(IFC2X3.IfcIdentifier), null, unit));
			atts.Add(PropertiesUtils.CreatePropertySingleValue("BarCode", null, typeof(IFC2X3.IfcIdentifier), null, unit));
			pset.HasProperties = atts;
			EbInstanceModel.EarlyBindingInstanceModel.Add(pset);
			return pset;
		}
		/// <summary>
		/// Returns an IfcElementQuantity rather than a property set; its quantity list is created
		/// empty and stays empty.
		/// </summary>
		public static IFC2X3.IfcElementQuantity QuantityInformation(Autodesk.AdvanceSteel.ConstructionTypes.MainAlias obj, IFC2X3.IfcUnit unit)
		{
			IFC2X3.IfcElementQuantity elementQuantity = new IFC2X3.IfcElementQuantity();
			elementQuantity.GlobalId = ContextIFC.Instance.GetIfcGloballyUniqueId();
			elementQuantity.OwnerHistory = ContextIFC.Instance.IfcOwnerHistory;
			elementQuantity.Name = "AISC_EM11_Pset_QuantityInformation";
			elementQuantity.Description = null;
			elementQuantity.MethodOfMeasurement = null;
			List<IFC2X3.IfcPhysicalQuantity> quantities = [];
			elementQuantity.Quantities = quantities;
			EbInstanceModel.EarlyBindingInstanceModel.Add(elementQuantity);
			return elementQuantity;
		}
		/// <summary>
		/// Takes any AtomicElement and records its coating description as the one entry of a
		/// SequentialOrder list.
		/// </summary>
		public static IFC2X3.IfcPropertySet SurfaceTreatment(Autodesk.AdvanceSteel.ConstructionTypes.AtomicElement obj, IFC2X3.IfcUnit unit)
		{
			IFC2X3.IfcPropertySet pset = new IFC2X3.IfcPropertySet();
			pset.GlobalId = ContextIFC.Instance.GetIfcGloballyUniqueId();
			pset.OwnerHistory = ContextIFC.Instance.IfcOwnerHistory;
			pset.Name = "AISC_EM11_Pset_SurfaceTreatment";
			pset.Description = null;
			List<IFC2X3.IfcProperty> atts = [];
			var vals = PropertiesUtils.CreatePropertyListValue("SequentialOrder", null, typeof(IFC2X3.IfcIdentifier), [obj.CoatingDescription], unit);
			// When the helper yields no list values, the set is still registered and returned, but
			// with no properties.
			if (vals.ListValues.Count > 0)
			{
				atts.Add(vals);
			}
			pset.HasProperties = atts;
			EbInstanceModel.EarlyBindingInstanceModel.Add(pset);
			return pset;
		}
		/// <summary>
		/// Finds the catalog bolt set matching the pattern's standard, assembly, material and
		/// diameter; if none matches, an empty set is still registered and returned.
		/// </summary>
		public static IFC2X3.IfcPropertySet Bolt(Autodesk.AdvanceSteel.Modelling.ScrewBoltPattern obj, IFC2X3.IfcUnit unit)
		{
			IFC2X3.IfcPropertySet pset = new IFC2X3.IfcPropertySet();
			pset.GlobalId = ContextIFC.Instance.GetIfcGloballyUniqueId();
			pset.OwnerHistory = ContextIFC.Instance.IfcOwnerHistory;
			pset.Name = "AISC_EM11_Pset_Bolt";
			pset.Description = null;
			List<IFC2X3.IfcProperty> atts = [];

			using (var setOfBoltsRepo = ASRepository.RepositoryFactory.GetRepository<ASDataObjects.AstorBase.SetOfBolt>())
			{
				var standardStr = "Standard";
				var boltAssemblyStr = "Set";
				var materialStr = "Material";
				var diameterStr = "Diameter";

				// Property names and values are paired by position, so both arrays must keep the
				// same order and length.
				var boltInSet = setOfBoltsRepo.Select(new ASRepository.Criteria.SingleSelByMultipleProps<ASDataObjects.AstorBase.SetOfBolt>([standardStr, boltAssemblyStr, materialStr, diameterStr], [obj.Standard, obj.BoltAssembly, obj.Material, obj.ScrewDiameter]));
				if (boltInSet != null)
				{
					// BoltStandard takes the row's Source field, while BoltType takes its Standard
					// field.
					atts.Add(PropertiesUtils.CreatePropertySingleValue("BoltStandard", null, typeof(IFC2X3.IfcIdentifier), boltInSet.Source, unit));
					atts.Add(PropertiesUtils.CreatePropertySingleValue("BoltType", null, typeof(IFC2X3.IfcIdentifier), boltInSet.Standard, unit));
					var valAux = PropertiesUtils.CreatePropertyListValue("BoltGrade", null, typeof(IFC2X3.IfcIdentifier), [boltInSet.Material], unit);
					if (valAux.ListValues.Count > 0)
					{
						atts.Add(valAux);
					}
					// The diameter comes from the catalog row and the length from the pattern
					// itself.
					var diameter = boltInSet.Diameter;
					var length = obj.ScrewLength;
					// Conversion to the file's length unit only happens when a UnitsManager
					// instance exists; otherwise the raw values are written.
					if (IFC2X3.UnitsManager.Instance != null)
					{
						diameter = IFC2X3.UnitsManager.Instance.ConvertFromStandardToIFCLengthMeasure(diameter);
						length = IFC2X3.UnitsManager.Instance.ConvertFromStandardToIFCLengthMeasure(length);
					}
					atts.Add(PropertiesUtils.CreatePropertySingleValue("BoltDiameter", null, typeof(IFC2X3.IfcPositiveLengthMeasure), diameter, unit));
					atts.Add(PropertiesUtils.CreatePropertySingleValue("BoltLength", null, typeof(IFC2X3.IfcPositiveLengthMeasure), length, unit));
					// Field assembled is true when AssemblyLocation is kOnSite or any member
					// ordered before it in the enum, and false for every member after it.
					atts.Add(PropertiesUtils.CreatePropertySingleValue("BoltFieldAssembled", null, typeof(IFC2X3.IfcBoolean), obj.AssemblyLocation > Autodesk.AdvanceSteel.ConstructionTypes.AtomicElement.eAssemblyLocation.kOnSite ? false : true, unit));
				}
			}

			pset.HasProperties = atts;
			EbInstanceModel.EarlyBindingInstanceModel.Add(pset);
			return pset;
		}
		/// <summary>
		/// Describes one nut of a bolt set at position nPosition; for example, nPosition 2 writes a
		/// sequential order of 2 and marks the nut as head side.
		/// </summary>
		public static IFC2X3.IfcPropertySet Nut(ASDataObjects.AstorBase.SetNutsBolt obj, int nPosition, IFC2X3.IfcUnit unit)
		{
			IFC2X3.IfcPropertySet pset = new IFC2X3.IfcPropertySet();
			pset.GlobalId = ContextIFC.Instance.GetIfcGloballyUniqueId();
			pset.OwnerHistory = ContextIFC.Instance.IfcOwnerHistory;
			pset.Name = "AISC_EM11_Pset_Nut";
			pset.Description = null;
			List<IFC2X3.IfcProperty> atts = [];
			atts.Add(PropertiesUtils.CreatePropertySingleValue("NutStandard", null, typeof(IFC2X3.IfcIdentifier), obj.Standard, unit));
			// NutType is always written with a null value.
			atts.Add(PropertiesUtils.CreatePropertySingleValue("NutType", null, typeof(IFC2X3.IfcIdentifier), null, unit));
			double diameter = obj.Diameter;
			if (IFC2X3.UnitsManager.Instance != null)
			{
				diameter = IFC2X3.UnitsManager.Instance.ConvertFromStandardToIFCLengthMeasure(diameter);
			}
			atts.Add(PropertiesUtils.CreatePropertySingleValue("NutSize", null, typeof(IFC2X3.IfcPositiveLengthMeasure), diameter, unit));
			atts.Add(PropertiesUtils.CreatePropertySingleValue("BoltAssemblySequentialOrder", null, typeof(IFC2X3.IfcCountMeasure), nPosition, unit));
			// Only positive positions count as head side, so 0 or any negative value gives false.
			atts.Add(PropertiesUtils.CreatePropertySingleValue("HeadSideNut", null, typeof(IFC2X3.IfcBoolean), nPosition > 0 ? true : false, unit));
			pset.HasProperties = atts;
			EbInstanceModel.EarlyBindingInstanceModel.Add(pset);
			return pset;
		}
		/// <summary>
		/// Same layout as Nut, adding a thickness taken from the set's Height.
		/// </summary>
		public static IFC2X3.IfcPropertySet Washer(ASDataObjects.AstorBase.SetNutsBolt obj, int nPosition, IFC2X3.IfcUnit unit)
		{
			IFC2X3.IfcPropertySet pset = new IFC2X3.IfcPropertySet();
			pset.GlobalId = ContextIFC.Instance.GetIfcGloballyUniqueId();
			pset.OwnerHistory = ContextIFC.Instance.IfcOwnerHistory;
			pset.Name = "AISC_EM11_Pset_Washer";
			pset.Description = null;
			List<IFC2X3.IfcProperty> atts = [];
			atts.Add(PropertiesUtils.CreatePropertySingleValue("WasherStandard", null, typeof(IFC2X3.IfcIdentifier), obj.Standard, unit));
			var diameter = obj.Diameter;
			// A missing Height becomes 0 before any unit conversion.
			var thickness = obj.Height.GetValueOrDefault();
			if (IFC2X3.UnitsManager.Instance != null)
			{
				diameter = IFC2X3.UnitsManager.Instance.ConvertFromStandardToIFCLengthMeasure(diameter);
				thickness = IFC2X3.UnitsManager.Instance.ConvertFromStandardToIFCLengthMeasure(thickness);
			}
			atts.Add(PropertiesUtils.CreatePropertySingleValue("WasherSize", null, typeof(IFC2X3.IfcPositiveLengthMeasure), diameter, unit));
			atts.Add(PropertiesUtils.CreatePropertySingleValue("WasherThickness", null, typeof(IFC2X3.IfcPositiveLengthMeasure), thickness, unit));
			atts.Add(PropertiesUtils.CreatePropertySingleValue("BoltAssemblySequetialOrder", null, typeof(IFC2X3.IfcCountMeasure), nPosition, unit));
			// As in Nut, nPosition above 0 marks the washer as head side.
			atts.Add(PropertiesUtils.CreatePropertySingleValue("HeadSideWasher", null, typeof(IFC2X3.IfcBoolean), nPosition > 0 ? true : false, unit));
			pset.HasProperties = atts;
			EbInstanceModel.EarlyBindingInstanceModel.Add(pset);
			return pset;
		}
		/// <summary>
		/// Resolves the upper seam's weld type to a run name; if that fails, it writes size,
		/// description and field flags without a Type1 property.
		/// </summary>
		public static IFC2X3.IfcPropertySet Weld(Autodesk.AdvanceSteel.Modelling.WeldPattern obj, IFC2X3.IfcUnit unit)
		{
			IFC2X3.IfcPropertySet pset = new IFC2X3.IfcPropertySet();
			pset.GlobalId = ContextIFC.Instance.GetIfcGloballyUniqueId();
			pset.OwnerHistory = ContextIFC.Instance.IfcOwnerHistory;
			pset.Name = "AISC_EM11_Pset_Weld";
			pset.Description = null;
			List<IFC2X3.IfcProperty> atts = [];

			using (var weldRepo = ASRepository.RepositoryFactory.GetRepository<ASDataObjects.AstorBase.WeldType>())
			{
				var criteriaName = "Key";
				// First tries the plain weld type catalog, matching Key against the seam type as
				// an int.
				var weldType = weldRepo.Select(new ASRepository.Criteria.SingleSelByPropValue<ASDataObjects.AstorBase.WeldType, int>(criteriaName, (int)obj.GetWeldType(Autodesk.AdvanceSteel.Modelling.WeldPattern.eSeamPosition.kUpperSeam)));
				if (weldType != null)
				{
					atts.Add(PropertiesUtils.CreatePropertySingleValue("Type1", null, typeof(IFC2X3.IfcLabel), weldType.RunName, unit));
				}
				else
				{
					using (var combiRepo = ASRepository.RepositoryFactory.GetRepository<ASDataObjects.AstorBase.CombiWelding>())
					{
						var criteriaName2 = "Key";
						// Falls back to the combined-weld catalog, whose Key is a long, using the
						// same seam type value.
						var combiType = combiRepo.Select(new ASRepository.Criteria.SingleSelByPropValue<ASDataObjects.AstorBase.CombiWelding, long>(criteriaName2, (int)obj.GetWeldType(Autodesk.AdvanceSteel.Modelling.WeldPattern.eSeamPosition.kUpperSeam)));
						if (combiType != null)
						{
							atts.Add(PropertiesUtils.CreatePropertySingleValue("Type1", null, typeof(IFC2X3.IfcLabel), combiType.RunName, unit));
						}
					}
				}
			}

			// ProcessName carries the pattern's AdditionalData text as is.
			atts.Add(PropertiesUtils.CreatePropertySingleValue("ProcessName", null, typeof(IFC2X3.IfcLabel), obj.AdditionalData, unit));
			// The sizes go through the length type's cast, which converts them to the file's unit.
			atts.Add(PropertiesUtils.CreatePropertySingleValue("a", null, typeof(IFC2X3.IfcPositiveLengthMeasure), ((IFC2X3.IfcPositiveLengthMeasure)obj.MainEffectiveThroat).Value, unit));
			atts.Add(PropertiesUtils.CreatePropertySingleValue("l", null, typeof(IFC2X3.IfcPositiveLengthMeasure), ((IFC2X3.IfcPositiveLengthMeasure)obj.Length).Value, unit));
			atts.Add(PropertiesUtils.CreatePropertySingleValue("s", null, typeof(IFC2X3.IfcPositiveLengthMeasure), ((IFC2X3.IfcPositiveLengthMeasure)obj.Thickness).Value, unit));
			// WeldDescription is always the fixed text Weld.
			atts.Add(PropertiesUtils.CreatePropertySingleValue("WeldDescription", null, typeof(IFC2X3.IfcLabel), "Weld", unit));
			// Unlike Bolt, which compares by order, this flag is false only for kInShop, and every
			// other assembly location counts as a field weld.
			atts.Add(PropertiesUtils.CreatePropertySingleValue("FieldWeld", null, typeof(IFC2X3.IfcBoolean), obj.AssemblyLocation == Autodesk.AdvanceSteel.ConstructionTypes.AtomicElement.eAssemblyLocation.kInShop ? false : true, unit));
			pset.HasProperties = atts;
			EbInstanceModel.EarlyBindingInstanceModel.Add(pset);
			return pset;
		}
    }
	#endregion
}
