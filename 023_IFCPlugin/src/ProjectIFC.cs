/*
 * Wraps one IfcProject built from caller-supplied texts and a unit system, and registers it with
 * EarlyBindingInstanceModel. Both public Create overloads build through the protected constructor
 * and then add the project to the model. The overload taking only a unit type reads the project
 * name from ProjectDataManager and passes null for the other texts. The constructor draws a GUID,
 * the owner history and the geometric representation context from the ContextIFC singleton, so
 * that context must be ready before any call. CreateUnitAssignment, run inside the constructor,
 * picks length, area and volume units by ExportUnitType and appends a degree unit.
 */
using System.Collections.Generic;

using IFC2X3;
using Autodesk.AdvanceSteel.Profiles;
using Autodesk.AdvanceSteel.Modelling;
using Autodesk.AdvanceSteel.Modeler;
using Autodesk.AdvanceSteel.Geometry;
using EbInstanceModel;

namespace IFCPlugin
{
    /// <summary>
    /// Class wrapping an IfcProject 
    /// </summary>
    internal class ProjectIFC
    {
        /// <summary>
        /// The wrapped entity is set once in the constructor and is exposed only through
        /// ToIfcProject.
        /// </summary>
        private IfcProject _ifcProject;
        protected ProjectIFC(string name, string description, string objectType, string longname, string phase, ExportUnitType eUnit)
        {
            // GlobalId comes from ContextIFC.GetIfcGloballyUniqueId, and the representation
            // context list holds just the single context kept by ContextIFC.
            _ifcProject = new IfcProject
            {
                GlobalId = ContextIFC.Instance.GetIfcGloballyUniqueId(),
                OwnerHistory = ContextIFC.Instance.IfcOwnerHistory,
                Name = name,
                Description = description,
                ObjectType = objectType,
                LongName = longname,
                Phase = phase,
                RepresentationContexts = new List<IfcRepresentationContext>() { ContextIFC.Instance.IfcGeometricRepresentationContext },
                UnitsInContext = CreateUnitAssignment( eUnit )
            };
        }

        /// <summary>
        /// Access to the wrapped IfcProject.
        /// </summary>
        public IFC2X3.IfcProject ToIfcProject
        {
            get { return _ifcProject; }
              
        }

        /// <summary>
        /// Create a IfcProject class warpper named after the current project data.
        /// </summary>
        /// <param name="eUnit">Unit system used for the export.</param>
        public static ProjectIFC Create(ExportUnitType eUnit)
        {
            ProjectData data = ProjectDataManager.GetProjectData();
            // Only the project name comes from the project data; description, object type, long
            // name and phase are left null.
            return Create(data.GetData(ProjectData.eID.kName), null, null, null, null, eUnit);
        }

        /// <summary>
        /// Create a IfcProject.
        /// </summary>
        /// <param name="eUnit">Unit system used for the export.</param>
        /// <returns>Returns a reference of IfcProject wrapper</returns>
        public static ProjectIFC Create(string name, string description, string objectType, string longname, string phase, ExportUnitType eUnit)
        {
            var ifcProject= new ProjectIFC(name, description, objectType, longname, phase, eUnit);
            // Registration happens here rather than in the constructor, so an instance created
            // through the protected constructor by a derived class is not added to the model.
            EarlyBindingInstanceModel.Add(ifcProject.ToIfcProject);
            return ifcProject;
        }

        /// <summary>
        /// Create a IfcUnitAssignment
        /// </summary>
        /// <param name="eUnit">Unit system used for the export.</param>
        /// <returns>Returns an IfcUnitAssignment</returns>
        private IfcUnitAssignment CreateUnitAssignment(ExportUnitType eUnit)
        {
            // Units starts empty and is filled by the switch and then the trailing degree unit; an
            // ExportUnitType other than Metric or Imperial adds nothing in the switch, so the
            // assignment then holds only the degree unit.
            IfcUnitAssignment ifcUnitAssignment = new IfcUnitAssignment { Units = new List<IfcUnit>() };
            switch( eUnit)
            {
                case ExportUnitType.Metric:
                    // Metric mixes prefixes: lengths are in millimetres, while areas and volumes
                    // are in plain square and cubic metres.
                    ifcUnitAssignment.Units.Add(new IfcUnit { Value = new IfcSIUnit(IfcUnitEnum.LENGTHUNIT, IfcSIPrefix.MILLI, IfcSIUnitName.METRE) });
                    ifcUnitAssignment.Units.Add(new IfcUnit { Value = new IfcSIUnit(IfcUnitEnum.AREAUNIT, IfcSIUnitName.SQUARE_METRE) });
                    ifcUnitAssignment.Units.Add(new IfcUnit { Value = new IfcSIUnit(IfcUnitEnum.VOLUMEUNIT, IfcSIUnitName.CUBIC_METRE) });
                    break;
                case ExportUnitType.Imperial:
                    // Imperial units are conversion-based: each one names the unit and gives its
                    // size in SI, with a length exponent matching the quantity (1 for length, 2
                    // for area, 3 for volume).
                    IfcConversionBasedUnit imperialLengthUnit = new IfcConversionBasedUnit
                    {
                        Dimensions = new IfcDimensionalExponents { LengthExponent = 1, MassExponent = 0, TimeExponent = 0, ElectricCurrentExponent = 0, ThermodynamicTemperatureExponent = 0, AmountOfSubstanceExponent = 0, LuminousIntensityExponent = 0 },
                        UnitType = IfcUnitEnum.LENGTHUNIT,
                        Name = "INCH",
                        ConversionFactor = new IfcMeasureWithUnit
                        {
                            ValueComponent = new IfcValue { Value = new IfcLengthMeasure { Value = 25.4 } },
                            UnitComponent = new IfcUnit { Value = new IfcSIUnit(IfcUnitEnum.LENGTHUNIT, IfcSIPrefix.MILLI, IfcSIUnitName.METRE) }
                        }
                    };
                    // The inch factor is stated in millimetres: 1 INCH = 25.4 mm.
                    ifcUnitAssignment.Units.Add(new IfcUnit { Value = imperialLengthUnit });

                    // The area and volume factors use square and cubic metres, not
                    // millimetre-based units. For example, 0.0254 m squared is about 0.0006452 m²,
                    // and 0.0254 m cubed is about 0.00001639 m³.
                    IfcConversionBasedUnit imperialAreaUnit = new IfcConversionBasedUnit
                    {
                        Dimensions = new IfcDimensionalExponents { LengthExponent = 2, MassExponent = 0, TimeExponent = 0, ElectricCurrentExponent = 0, ThermodynamicTemperatureExponent = 0, AmountOfSubstanceExponent = 0, LuminousIntensityExponent = 0 },
                        UnitType = IfcUnitEnum.AREAUNIT,
                        Name = "SQUARE INCH",
                        ConversionFactor = new IfcMeasureWithUnit
                        {
                            ValueComponent = new IfcValue { Value = new IfcAreaMeasure { Value = 0.0006452 } },
                            UnitComponent = new IfcUnit { Value = new IfcSIUnit( IfcUnitEnum.AREAUNIT, IfcSIUnitName.SQUARE_METRE ) }
                        }
                    };
                    ifcUnitAssignment.Units.Add(new IfcUnit { Value = imperialAreaUnit });

                    IfcConversionBasedUnit imperialVolumeUnit = new IfcConversionBasedUnit
                    {
                        Dimensions = new IfcDimensionalExponents { LengthExponent = 3, MassExponent = 0, TimeExponent = 0, ElectricCurrentExponent = 0, ThermodynamicTemperatureExponent = 0, AmountOfSubstanceExponent = 0, LuminousIntensityExponent = 0 },
                        UnitType = IfcUnitEnum.VOLUMEUNIT,
                        Name = "CUBIC INCH",
                        ConversionFactor = new IfcMeasureWithUnit
                        {
                            ValueComponent = new IfcValue { Value = new IfcVolumeMeasure { Value = 0.00001639 } },
                            UnitComponent = new IfcUnit { Value = new IfcSIUnit( IfcUnitEnum.VOLUMEUNIT, IfcSIUnitName.CUBIC_METRE ) }
                        }
                    };
                    ifcUnitAssignment.Units.Add(new IfcUnit { Value = imperialVolumeUnit });
                    break;
            }

            // This unit is added for every unit type. All its exponents are zero because angles
            // are dimensionless, and 0.01745329 is the size of one degree in radians, pi divided
            // by 180.
            IfcConversionBasedUnit degreeUnit = new IfcConversionBasedUnit
            {
                Dimensions = new IfcDimensionalExponents { LengthExponent = 0, MassExponent = 0, TimeExponent = 0, ElectricCurrentExponent = 0, ThermodynamicTemperatureExponent = 0, AmountOfSubstanceExponent = 0, LuminousIntensityExponent = 0 },
                UnitType = IfcUnitEnum.PLANEANGLEUNIT,
                Name = "DEGREE",
                ConversionFactor = new IfcMeasureWithUnit
                {
                    ValueComponent = new IfcValue { Value = new IfcPlaneAngleMeasure { Value = 0.01745329 } },
                    UnitComponent = new IfcUnit { Value = new IfcSIUnit(IfcUnitEnum.PLANEANGLEUNIT, IfcSIUnitName.RADIAN) }
                }
            };
            ifcUnitAssignment.Units.Add(new IfcUnit { Value = degreeUnit });

            return ifcUnitAssignment;
        }
    }
}
