/*
 * Builds the spatial structure of an IFC export: header, owner history, body representation
 * context, project, one site, a building per Advance Steel building structure and a storey per
 * level, all linked by aggregation relations. CreateProjectData drives the sequence, and SiteIFC
 * creates the site. Placements are chained site → building → storey: buildings use the context's
 * IfcWCSAsix2Placement under the site, and storeys are offset by their level's absolute height.
 * Storeys are registered in ContextIFC under their level's id, or under the null id for default
 * storeys. ASUnitsManager scales lengths, areas and volumes by fixed factors.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.AdvanceSteel.BuildingStructure;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.DotNetRoots.DatabaseAccess;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modelling;
using EbInstanceModel;
using IFC2X3;

namespace IFCPlugin
{
    #region SITE
    /// <summary>
    /// Creates the site, named after the project name from project data, or "Site" when that is
    /// blank, and adds it to the instance model.
    /// </summary>
    internal class SiteIFC
    {
        public static IfcSite CreateSite(IfcObjectPlacement objectPlacement)
        {
            IfcSite ifcSite = new IfcSite();
            ifcSite.GlobalId = ContextIFC.Instance.GetIfcGloballyUniqueId();
            ifcSite.OwnerHistory = ContextIFC.Instance.IfcOwnerHistory;
            string data = ProjectDataManager.GetProjectData().GetData(ProjectData.eID.PROJECT_NAME);
            if (String.IsNullOrWhiteSpace(data))
                data = "Site";
            ifcSite.Name = data;
            ifcSite.Description = null;

            ifcSite.ObjectType = null;
            ifcSite.ObjectPlacement = objectPlacement;
            ifcSite.Representation = null;
            ifcSite.LongName = null;
            // ELEMENT declares the site as a single complete site rather than a complex or a part.
            ifcSite.CompositionType = IfcElementCompositionEnum.ELEMENT;
            ifcSite.RefLatitude = null;
            ifcSite.RefLongitude = null;
            ifcSite.RefElevation = null;
            ifcSite.LandTitleNumber = null;
            ifcSite.SiteAddress = null;

            EarlyBindingInstanceModel.Add(ifcSite);

            return ifcSite;
        }

    }
    #endregion
    #region Header
    internal class SetupProjectData
    {
        /// <summary>
        /// On crée les elements : Site, Building, Storey
        /// On crée les relation : 
        /// IfcRelAggregates : Project <=> Site
        /// IfcRelAggregates : Site <=> Building
        /// IfcRelAggregates : Building <=> Storey
        /// </summary>
        public static void CreateProjectData(string filename, ExportUnitType unitType, ObjectExport ifcExport)
        {
            // The owner history must exist before the site and the relations below, which all read
            // ContextIFC.Instance.IfcOwnerHistory.
            HeaderIFC.CreateHeader(Path.GetFileName(filename), ifcExport);
            ContextIFC.Instance.CreateOwnerHistory();

            #region ContextIFC
            ContextIFC.Instance.CreateGeometricRepresentationSubContext("Body", "Model");
            #endregion
            #region Project
            ProjectIFC ifcProj = ProjectIFC.Create(unitType);
            #endregion

            #region Site
            // The site placement has no parent, so it is the root of the placement chain that
            // buildings and storeys refer to.
            var placement = new IfcLocalPlacement()
            {
                PlacementRelTo = null,
                RelativePlacement = ContextIFC.Instance.IfcWCSAsix2Placement
            };

            var ifcSite = SiteIFC.CreateSite(placement);
            RelAggregatesIFC.AddRelAggregates(ifcProj.ToIfcProject, new List<IfcObjectDefinition>() { ifcSite });
            // The site is stored in ContextIFC as the shared site of the export.
            ContextIFC.Instance.SetIfcSite(ifcSite);
            #endregion

            var projData = ProjectDataManager.GetProjectData().GetData(ProjectData.eID.BUILDING_NAME);
            // Reused for each building: it is filled with that building's storeys, passed to the
            // aggregation, then cleared.
            var ifcBuildStoreys = new List<IfcObjectDefinition>();

            var ifcBuildings = new List<IfcObjectDefinition>();
            var buildStrMng = BuildingStructureManager.getBuildingStructureManager();
            if (buildStrMng != null && buildStrMng.ListObject != null)
            {
                var strucList = buildStrMng.ListObject.Structures;
                foreach (var struc in strucList)
                {
                    // Each building gets its own placement object under the site placement, all
                    // with the same relative axes.
                    var ifcPlctBld = new IfcLocalPlacement()
                    {
                        PlacementRelTo = placement,
                        RelativePlacement = ContextIFC.Instance.IfcWCSAsix2Placement
                    };
                    // With a blank project building name or more than one structure, each building
                    // takes its structure's name. Only a single structure keeps a non-blank
                    // project name. E.g. two structures always get their own names, even when the
                    // project name is set.
                    if (String.IsNullOrWhiteSpace(projData) || strucList.Count > 1)
                    {
                        projData = buildStrMng.ListObject.GetStructureName(struc);
                    }
                    var ifcBuild = BuildingIFC.CreateBuilding(struc, projData, ifcPlctBld);
                    ifcBuildings.Add(ifcBuild);

                    var levelTree = struc.LevelTreeObject;
                    var lvlItemList = levelTree.StructureItems;
                    //for each level
                    foreach (var item in lvlItemList)
                    {
                        // Only LevelObject items become storeys. A structure whose items include
                        // no level gets no storey at all, because the default storey below is
                        // added only for an empty item list.
                        var lvl = item as LevelObject;
                        if (lvl != null)
                        {
                            #region Get z elevation
                            // The level's absolute main-plane height becomes a pure Z translation.
                            // E.g. a height of 3000 places the storey at (0,0,3000) relative to
                            // the building and gives an elevation of 3000.
                            var calcZ = 0.0;
                            lvl.CalculateMainPlaneAbsoluteHeight(ref calcZ);
                            var matrix = Matrix3d.kIdentity;
                            matrix.SetTranslation(Vector3d.kZAxis * calcZ);
                            #endregion

                            var levelName = lvl.Parent.GetStructureItemName(lvl);
                            var plctStorey = new IfcLocalPlacement()
                            {
                                PlacementRelTo = ifcPlctBld,
                                RelativePlacement = new IfcAxis2Placement()
                                {
                                    Value = matrix.ToIfcAxis2Placement3D()
                                }
                            };
                            var ifcBuildStorey = BuildingIFC.CreateBuildingStory(lvl, levelName, plctStorey, matrix.ToZElevation());
                            ifcBuildStoreys.Add(ifcBuildStorey);
                            // Registers the storey in ContextIFC under the level's id.
                            ContextIFC.Instance.AddSpatialElemToMap(lvl.GetObjectId(), ifcBuildStorey);
                        }
                    }
                    // A structure with no items still gets one default storey at the building
                    // origin, registered under the null id. Any exception from that registration
                    // is ignored.
                    if (lvlItemList.Count == 0)
                    {
                        var plctStorey = new IfcLocalPlacement()
                        {
                            PlacementRelTo = ifcPlctBld,
                            RelativePlacement = new IfcAxis2Placement()
                            {
                                Value = Matrix3d.kIdentity.ToIfcAxis2Placement3D()
                            }
                        };
                        var ifcStoreyDefault = BuildingIFC.CreateBuildingStory(null, "Default Storey", plctStorey);
                        ifcBuildStoreys.Add(ifcStoreyDefault);
                        try
                        {
                            ContextIFC.Instance.AddSpatialElemToMap(ObjectId.kNull, ifcStoreyDefault);
                        }
                        catch (Exception)
                        { };
                    }
                    // Aggregates this building's storeys. The relation copies the list, so
                    // clearing it afterwards leaves the relation intact and the next building
                    // starts empty.
                    RelAggregatesIFC.AddRelAggregates("All storey from " + projData, null, ifcBuild, ifcBuildStoreys);
                    ifcBuildStoreys.Clear();
                }
            }
            else
            {
                // Without a building structure manager or its object list, one building is
                // created, named from project data or "Default Building" when that is blank, with
                // one default storey.
                var ifcPlctBld = new IfcLocalPlacement()
                {
                    PlacementRelTo = placement,
                    RelativePlacement = ContextIFC.Instance.IfcWCSAsix2Placement
                };
                if (String.IsNullOrWhiteSpace(projData))
                    projData = "Default Building";
                var ifcBuild = BuildingIFC.CreateBuilding(null, projData, ifcPlctBld);
                ifcBuildings.Add(ifcBuild);
                var ifcPlctStory = new IfcLocalPlacement()
                {
                    PlacementRelTo = ifcPlctBld,
                    RelativePlacement = new IfcAxis2Placement()
                    {
                        Value = Matrix3d.kIdentity.ToIfcAxis2Placement3D()
                    }
                };

                var ifcBuildStorey = BuildingIFC.CreateBuildingStory(null, "Default storey", ifcPlctStory);
                RelAggregatesIFC.AddRelAggregates("All storey from Building", null, ifcBuild, new List<IfcObjectDefinition>() { ifcBuildStorey });
                try
                {
                    ContextIFC.Instance.AddSpatialElemToMap(ObjectId.kNull, ifcBuildStorey);
                }
                catch (Exception)
                { };   
            }
            // The site aggregates all buildings last, after each building has its storeys.
            RelAggregatesIFC.AddRelAggregates(ifcSite, ifcBuildings);
        }
    }
    #endregion
    #region ModelUnits
    /// <summary>
    /// Converts between standard and IFC units with one factor per quantity: IFC = standard /
    /// factor and standard = IFC × factor. E.g. with a length factor of 1000, 2500 converts to 2.5
    /// and back to 2500. A zero factor makes the standard-to-IFC direction return infinity or NaN.
    /// </summary>
    internal class ASUnitsManager : IUnitsManager
    {
        private double _factorDist = 1.0;
        private double _factorArea = 1.0;
        private double _factorVolume = 1.0;

        public ASUnitsManager(double dDistFactor, double dAreaFactor, double dVolumeFactor)
        {
            _factorDist = dDistFactor;
            _factorArea = dAreaFactor;
            _factorVolume = dVolumeFactor;
        }

        public double ConvertFromStandardToIFCLengthMeasure(double value)
        {
            return value / _factorDist;
        }

        public double ConvertFromStandardToIFCAreaMeasure(double value)
        {
            return value / _factorArea;
        }

        public double ConvertFromStandardToIFCVolumeMeasure(double value)
        {
            return value / _factorVolume;
        }

        public double ConvertFromIFCLengthMeasureToStandard(double value)
        {
            return value * _factorDist;
        }

        public double ConvertFromIFCAreaMeasureToStandard(double value)
        {
            return value * _factorArea;
        }

        public double ConvertFromIFCVolumeMeasureToStandard(double value)
        {
            return value * _factorVolume;
        }
    }
    #endregion
}
