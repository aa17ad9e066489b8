/*
 * Holds the shared state of one IFC export as a lazily created singleton. Converters register
 * products, representations, spatial elements and materials in its maps while they run.
 * LinkStructure then relates products to levels or the site, and AddPresentationLayerAssignment
 * turns the collected layers into IFC layer assignments; both read maps that the converters fill,
 * so they belong after conversion. CreateGeometricRepresentationContext has to run before any
 * converter reads IfcGeometricRepresentationContext. _bAutoTest has to be set before owner history
 * or GUIDs are created, because both read it. Reset discards all of this state at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modelling;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.Profiles;

using IFC2X3;

namespace IFCPlugin
{
  internal partial class ContextIFC
  {
    /// <summary>
    /// Tolerance pair; GetIFcMaterialSelect uses its EqualPoint to decide whether two layer
    /// thicknesses count as equal.
    /// </summary>
    private Tol _tol = new Tol(1e-05, 1e-05);

    #region UseAS2IFCMapping
    /// <summary>
    /// Chooses how GetIfcGloballyUniqueId builds GUIDs: when true, through m_MapObj2Guid; when
    /// false, from each object's own unique id.
    /// </summary>
    private bool m_useAS2IFCMap;
    public bool UseAS2IFCMap
    {
      get { return m_useAS2IFCMap; }
      set { m_useAS2IFCMap = value; }
    }
    #endregion

    #region Instance
    private static ContextIFC _Instance;
    /// <summary>
    /// An explicit static constructor, even an empty one, keeps the type from being marked
    /// beforefieldinit.
    /// </summary>
    static ContextIFC()
    {
    }
    /// <summary>
    /// Builds the context on first access and returns that same object until Reset is called.
    /// </summary>
    public static ContextIFC Instance
    {
      get
      {
        if (_Instance == null)
        {
          _Instance = new ContextIFC();
        }
        return _Instance;
      }
    }
    /// <summary>
    /// After this, the next Instance access builds an empty context, so every map, material
    /// dictionary and the autotest flag start over; references already held to the old object keep
    /// its state.
    /// </summary>
    static public void Reset()
    {
      _Instance = null;
    }
    #endregion

    #region Tol
    public Tol Tol
    {
      get { return _tol; }
    }
    #endregion


    #region IfcOwnerHistory
    public IfcOwnerHistory IfcOwnerHistory
    {
      get;
      set;
    }
    /// <summary>
    /// Uses the project user name as both given and family name. Under autotest, Version and
    /// CreationDate are left null so repeated runs write identical owner data.
    /// </summary>
    public void CreateOwnerHistory()
    {
      string userName = ProjectDataManager.GetProjectData().GetData(ProjectData.eID.eUser);
      string authorCompany = ConstantsIFC.authorCompany;
      string softwareName = ConstantsIFC.softwareName;
      string softwareVersion = ConstantsIFC.softwareVersion;
      string softwareCompany = ConstantsIFC.softwareCompany;

      IfcPerson person = new IfcPerson() { GivenName = userName, FamilyName = userName };
      IfcOrganization orga = new IfcOrganization(authorCompany);
      IfcPersonAndOrganization ownerUserAndOrga = new IfcPersonAndOrganization(person, orga);

      IfcOrganization swOrganization = new IfcOrganization(softwareCompany);
      IfcApplication app = new IfcApplication()
      {
        ApplicationDeveloper = swOrganization,
        Version = _Instance._bAutoTest ? null : softwareVersion,
        ApplicationFullName = softwareName,
        ApplicationIdentifier = softwareCompany + "." + softwareName
      };
      IfcOwnerHistory = new IfcOwnerHistory()
      {
        OwningUser = ownerUserAndOrga,
        OwningApplication = app,
        State = IfcStateEnum.READWRITE,
        ChangeAction = IfcChangeActionEnum.ADDED,
        CreationDate = _Instance._bAutoTest ? null : IfcTimeStamp.GetTimeStamp(),
        // -> timestamp was causing problem with result verification
      };
    }
    #endregion
    #region IfcGeometricRepresentationContext
    public IfcGeometricRepresentationContext IfcGeometricRepresentationContext
    {
      get;
      set;
    }
    /// <summary>
    /// Uses a 3D context with precision 1e-9.
    /// </summary>
    public void CreateGeometricRepresentationContext(string identifier, string type)
    {
      CreateGeometricRepresentationContext(identifier, type, 3, 1e-9);
    }
    public void CreateGeometricRepresentationContext(string identifier, string type, int dimension, double precision)
    {
      // Also replaces the shared world placement with an identity placement, and the context
      // reuses that same object as its WorldCoordinateSystem.
      Instance.IfcWCSAsix2Placement = new IfcAxis2Placement()
      {
        Value = Matrix3d.kIdentity.ToIfcAxis2Placement3D()
      };

      IfcGeometricRepresentationContext igrc = new IfcGeometricRepresentationContext
      {
        ContextIdentifier = identifier,
        ContextType = type,
        CoordinateSpaceDimension = dimension,
        Precision = precision,
        WorldCoordinateSystem = Instance.IfcWCSAsix2Placement,
        TrueNorth = null,
      };

      IfcGeometricRepresentationContext = igrc;
    }
    public IfcAxis2Placement IfcWCSAsix2Placement;
    #endregion
    #region Map from layers to the IFC-Representation
    /// <summary>
    /// Layer name to the representations drawn on that layer. Converters fill it during conversion,
    /// and AddPresentationLayerAssignment reads it.
    /// </summary>
    Dictionary<string, List<IfcRepresentation>> ifcPresentationLayerMap = new Dictionary<string, List<IfcRepresentation>>();
    /// <summary>
    /// Representations on a null layer are dropped. Adding the same representation twice stores it
    /// twice, because each layer holds a plain list.
    /// </summary>
    public static void AddRepresentationToLayerMap(string layerName, IfcRepresentation repr)
    {
      if (layerName == null)
        return;
      if (!Instance.ifcPresentationLayerMap.ContainsKey(layerName))
      {
        Instance.ifcPresentationLayerMap.Add(layerName, new List<IfcRepresentation>() { repr });
      }
      else
      {
        Instance.ifcPresentationLayerMap[layerName].Add(repr);
      }
    }
    /// <summary>
    /// Creates one IfcPresentationLayerAssignment per collected layer, listing its representations.
    /// The map is not cleared afterwards, so a second call adds a second set of assignments.
    /// </summary>
    public static void AddPresentationLayerAssignment()
    {
      foreach (var item in Instance.ifcPresentationLayerMap)
      {
        var ifcLayer = new IfcPresentationLayerAssignment();
        ifcLayer.Name = item.Key;
        ifcLayer.AssignedItems = new List<IfcLayeredItem>();
        ifcLayer.Description = null;
        ifcLayer.Identifier = null;
        foreach (var rep in item.Value)
        {
          var assignedItem = new IfcLayeredItem() { AIfcRepresentation = rep };
          ifcLayer.AssignedItems.Add(assignedItem);
        }
        EbInstanceModel.EarlyBindingInstanceModel.Add(ifcLayer);
      }
    }
    #endregion

    #region Profiles
    /// <summary>
    /// Cache of profile definitions, keyed by the profile name string, so that equal names share
    /// one definition.
    /// </summary>
    private Dictionary<string, IfcProfileDef> m_profilesDefinition = new Dictionary<string, IfcProfileDef>();
    /// <summary>
    /// An empty name builds a new, uncached definition on each call. Otherwise a cache miss builds
    /// one, names it with profType.RunName and stores it. A null result is neither cached nor
    /// named, so the next call tries again. Callers that share a name get the same object, so
    /// changing it changes it for all of them.
    /// </summary>
    public static IfcProfileDef GetProfileDefinitionFromMap(ProfileType profType, string strProfName)
    {
      IfcProfileDef ifcProfDef;
      // sizecode is empty or it is not warrantable to create a profile definition with the dictionary
      if (string.IsNullOrEmpty(strProfName))
      {
        ifcProfDef = BeamConverter.GetProfileDefinition(profType);
      }
      else
      {
        ifcProfDef = null;
        Instance.m_profilesDefinition.TryGetValue(strProfName, out ifcProfDef);
        if (ifcProfDef == null)
        {
          ifcProfDef = BeamConverter.GetProfileDefinition(profType);
          if (ifcProfDef != null)
          {
            ifcProfDef.ProfileName = profType.RunName;
            Instance.m_profilesDefinition.Add(strProfName, ifcProfDef);
          }
        }
      }
      return ifcProfDef;
    }
    #endregion

    #region IfcSite

    /// <summary>
    /// Fallback container that LinkStructure uses for products that no level claims.
    /// </summary>
    private IfcSite m_ifcSite;

    public void SetIfcSite(IfcSite site)
    {
      m_ifcSite = site;
    }


    /// <summary>
    /// Level object id to its IFC spatial element. Add throws on a repeated id. The ObjectId.kNull
    /// entry serves as the default level in LinkStructure.
    /// </summary>
    private Dictionary<ObjectId, IfcSpatialStructureElement> m_MapLevelObjAStoIFC = new Dictionary<ObjectId, IfcSpatialStructureElement>();
    public void AddSpatialElemToMap(ObjectId key, IfcSpatialStructureElement elem)
    {
      m_MapLevelObjAStoIFC.Add(key, elem);
    }
    #endregion
    #region IfcProduct

    /// <summary>
    /// Exported products keyed by ToLongID of their source object. Converters add to it, and Add
    /// throws if the same object is registered twice.
    /// </summary>
    public Dictionary<long, IfcProduct> m_MapObjAStoIFC = new Dictionary<long, IfcProduct>();

    /// <summary>
    /// Returns null when the object was never converted or has been removed.
    /// </summary>
    public IfcProduct GetIFCProduct(ObjectId cadID)
    {
      IfcProduct ifcElement = null;
      m_MapObjAStoIFC.TryGetValue(cadID.ToLongID(), out ifcElement);
      return ifcElement;
    }
    public void RemoveIFCProduct(ObjectId cadID)
    {
      m_MapObjAStoIFC.Remove(cadID.ToLongID());
    }
    #endregion
    #region LocalPlacements
    public Dictionary<long, IfcObjectPlacement> m_MapLocalPlacements = new Dictionary<long, IfcObjectPlacement>();
    #endregion
    #region ObjId2Guid
    /// <summary>
    /// Object ASId to GUID string. It is used only when UseAS2IFCMap is set, and entries already
    /// present make those objects keep their GUIDs.
    /// </summary>
    public Dictionary<long, string> m_MapObj2Guid = new Dictionary<long, string>();
    #endregion
    #region StructureLinking

    /// <summary>
    /// Runs after all products are registered. Each non-null level gets the exported products among
    /// its linked objects, and ids of linked objects that were not exported are skipped. Example:
    /// products 1, 2 and 3 with level A linking 1 and 5 gives A [1], and 2 and 3 are unlinked. An
    /// object linked from two levels hits a duplicate key at the Add below and throws.
    /// </summary>
    public void LinkStructure()
    {
      var mapLinkedElementStoIFC = new Dictionary<long, IfcProduct>();
      foreach (var levelID in m_MapLevelObjAStoIFC)
      {
        ObjectId cadLevelObjID = levelID.Key;
        if (cadLevelObjID.IsNull())
          continue;

        Autodesk.AdvanceSteel.BuildingStructure.LevelObject cadLevel = (DatabaseManager.Open(cadLevelObjID)) as Autodesk.AdvanceSteel.BuildingStructure.LevelObject;
        List<ObjectId> cadLinks = cadLevel.LinkedObjectsIds;
        List<IfcProduct> linkedProducts = new List<IfcProduct>();
        foreach (ObjectId link in cadLinks)
        {
          IfcProduct ifcLink = null;
          m_MapObjAStoIFC.TryGetValue(link.ToLongID(), out ifcLink);
          if (ifcLink != null)
          {
            linkedProducts.Add(ifcLink);
            mapLinkedElementStoIFC.Add(link.ToLongID(), ifcLink);
          }
        }
        if (linkedProducts.Count > 0)
        {
          LinkObjectToIfcSpatialStructElem(linkedProducts, levelID.Value);
        }
      }

      // unlinked objects
      Dictionary<long, IfcProduct> mapUnlinkedElementStoIFC = m_MapObjAStoIFC.Keys
        .Except(mapLinkedElementStoIFC.Keys)
        .ToDictionary(t => t, t => m_MapObjAStoIFC[t]);
      if (mapUnlinkedElementStoIFC.Count > 0)
      {
        // try to link with level with ID kNull
        IfcSpatialStructureElement linkElement = null;
        m_MapLevelObjAStoIFC.TryGetValue(ObjectId.kNull, out linkElement);
        List<IfcProduct> unlinkedIFCProducts = mapUnlinkedElementStoIFC.Values.ToList();
        if (linkElement is not null)
        {
          LinkObjectToIfcSpatialStructElem(unlinkedIFCProducts, linkElement);
        }
        // if not found, link with site
        else if (m_ifcSite is not null)
        {
          LinkObjectToIfcSpatialStructElem(unlinkedIFCProducts, m_ifcSite);
        }
      }
    }

    #endregion

    #region AutoTest handling
    /// <summary>
    /// Read by CreateOwnerHistory and GetIfcGloballyUniqueId. IsAutomaticTestRuning does not write
    /// it, because its local of the same name shadows the field, so the caller must store the
    /// result here.
    /// </summary>
    public bool _bAutoTest;
    // check if AutoTest is running now
    public bool IsAutomaticTestRuning()
    {
      bool _bAutoTest = false;
      // A missing variable means false; otherwise only "yes", in any letter case, means true.
      string envAutoTest = System.Environment.GetEnvironmentVariable("AutoTest");
      if (envAutoTest != null)
      {
        _bAutoTest = envAutoTest.Equals("yes", StringComparison.OrdinalIgnoreCase);
      }
      return _bAutoTest;
    }
    #endregion

    /// <summary>
    /// With no object, the result is a fixed GUID under autotest, else a fresh one. With the map
    /// off, the id is derived from the object's unique id. With the map on, a stored GUID is
    /// reused; otherwise autotest gives the fixed GUID, which is not stored, so every unmapped
    /// object shares it, and normal runs create a GUID and store it for later calls.
    /// </summary>
    public IfcGloballyUniqueId GetIfcGloballyUniqueId(FilerObject obj)
    {
      IfcGloballyUniqueId id;
      if (obj == null)
      {
        if (_bAutoTest)
        {
          id = IfcGloballyUniqueId.ConvertToIfcGuid(IfcGloballyUniqueId.ConvertToGuid(ConstantsIFC.hardCodedForAutotestGUID));
        }
        else id = IfcGloballyUniqueId.NewGuid();
      }
      else
      {
        if (!UseAS2IFCMap)
        {
          id = IfcGloballyUniqueId.ConvertToIfcGuid(obj.GetUniqueId());
        }
        else
        {
          string guid;
          if (m_MapObj2Guid.TryGetValue(obj.ASId, out guid))
          {
            id = IfcGloballyUniqueId.ConvertToIfcGuid(IfcGloballyUniqueId.ConvertToGuid(guid));
          }
          else
          {
            if (_bAutoTest)
            {
              id = IfcGloballyUniqueId.ConvertToIfcGuid(IfcGloballyUniqueId.ConvertToGuid(ConstantsIFC.hardCodedForAutotestGUID));
            }
            else
            {
              id = IfcGloballyUniqueId.NewGuid();
              m_MapObj2Guid.Add(obj.ASId, (string)id);
            }
          }
        }
      }
      return id;
    }



    #region Material

    // example: http://www.steelconstruction.info/Ifc2x3/Component_Content_Examples
    public Dictionary<string, List<IfcMaterialSelect>> _MaterialSelectDict = new Dictionary<string, List<IfcMaterialSelect>>();
    /// <summary>
    /// Each material select to the elements that use it; the material relations are built from
    /// this.
    /// </summary>
    public Dictionary<IfcMaterialSelect, List<IfcRoot>> _MapMaterialSelectToElement = new Dictionary<IfcMaterialSelect, List<IfcRoot>>();
    /// <summary>
    /// Thickness comes from Plate, Wall, Slab or FootingIsolated and is 0 for other types. A first
    /// key creates the material, wrapped in a one-layer set when the thickness is nonzero. Later
    /// calls reuse or add entries under the key: at most one plain material, plus one layer set per
    /// distinct thickness. Example: a 10 mm plate, then a 12 mm plate, then a beam of the same
    /// material give a 10 set, a new 12 set built on the same material, and then a plain entry
    /// taken from the 10 set.
    /// </summary>
    public void UpdateMaterialDict(AtomicElement obj, IfcRoot elemIfc, string strMaterialKey, string matRunName)
    {
      double dThickness = 0;

      Plate p = obj as Plate;
      if (p != null)
      {
        dThickness = p.Thickness;
      }
      else
      {
        Wall wall = obj as Wall;
        if (wall != null)
        {
          dThickness = wall.Thickness;
        }
        else
        {
          Slab slab = obj as Slab;
          if (slab != null)
          {
            dThickness = slab.Thickness;
          }
          else
          {
            FootingIsolated fIso = obj as FootingIsolated;
            if (fIso != null)
            {
              dThickness = fIso.Thickness;
            }
          }
        }
      }

      // matRunName is read only on this first-key path, which is why AddToMaterialDict can pass ""
      // for known keys.
      if (!_MaterialSelectDict.ContainsKey(strMaterialKey))
      {
        IfcMaterial matIFC = new IfcMaterial() { Name = matRunName };
        EbInstanceModel.EarlyBindingInstanceModel.Add(matIFC); // add this before it's assigned to avoid dependency before definition

        IfcMaterialSelect ifcMatSel = new IfcMaterialSelect() { Value = matIFC };
        if (dThickness != 0)
        {
          IfcMaterialLayer ifcMatLayer = AddMaterialLayer(matIFC, dThickness);
          IfcMaterialLayerSet matLayerSetIFC = AddMaterialLayerSet(ifcMatLayer);

          ifcMatSel = new IfcMaterialSelect() { Value = matLayerSetIFC };
        }

        _MaterialSelectDict.Add(strMaterialKey, new List<IfcMaterialSelect>() { ifcMatSel });
        _MapMaterialSelectToElement.Add(ifcMatSel, new List<IfcRoot>() { elemIfc });
      }
      else
      {
        // check if thickness = 0 -> simple material for all object with the same name
        if (dThickness == 0)
        {
          IfcMaterial simpleMatIfc = null;
          // A plain entry is reused at once. Otherwise the material is taken from the first layer
          // set met, and a plain select is added for it.
          foreach (var matList in _MaterialSelectDict[strMaterialKey])
          {
            if (matList.Value is IfcMaterial)
            {
              _MapMaterialSelectToElement[matList].Add(elemIfc);
              return;
            }
            else
            {
              if (simpleMatIfc == null)
              {
                simpleMatIfc = matList.AIfcMaterialLayerSet.MaterialLayers[0].Material;
              }
            }
          }
          IfcMaterialSelect ifcMatSel = new IfcMaterialSelect() { Value = simpleMatIfc };
          _MaterialSelectDict[strMaterialKey].Add(ifcMatSel);
          _MapMaterialSelectToElement.Add(ifcMatSel, new List<IfcRoot>() { elemIfc });
        }
        else
        {
          // Looks for a layer set of this thickness within tolerance. On a miss, a new set is
          // built on the material already behind the key's first entry, so all thicknesses share
          // one IfcMaterial.
          IfcMaterialSelect? matIFCSelect = GetIFcMaterialSelect(strMaterialKey, dThickness);
          if (!matIFCSelect.HasValue)
          {
            IfcMaterial ifcMatAlreadyExist = null;
            if (_MaterialSelectDict[strMaterialKey][0].Value is IfcMaterial)
            {
              ifcMatAlreadyExist = _MaterialSelectDict[strMaterialKey][0].AIfcMaterial;
            }
            else
            {
              ifcMatAlreadyExist = _MaterialSelectDict[strMaterialKey][0].AIfcMaterialLayerSet.MaterialLayers[0].Material;
            }
            IfcMaterialLayer ifcMatLayer = AddMaterialLayer(ifcMatAlreadyExist, dThickness);
            IfcMaterialLayerSet matLayerSetIFC = AddMaterialLayerSet(ifcMatLayer);
            IfcMaterialSelect ifcMatSel = new IfcMaterialSelect() { Value = matLayerSetIFC };
            _MaterialSelectDict[strMaterialKey].Add(ifcMatSel);
            _MapMaterialSelectToElement.Add(ifcMatSel, new List<IfcRoot>() { elemIfc });
          }
          else
          {
            _MapMaterialSelectToElement[matIFCSelect.Value].Add(elemIfc);
          }
        }
      }
    }

    /// <summary>
    /// For a key not seen before, the run name is looked up by "Key", first in the eAny repository,
    /// then in the project one. If neither finds it, nothing is recorded and the element gets no
    /// material entry.
    /// </summary>
    public void AddToMaterialDict(AtomicElement obj, IfcRoot elemIfc)
    {
      string strMaterialKey = obj.Material;

      if (!_MaterialSelectDict.ContainsKey(strMaterialKey))
      {
        using (ASRepository.IRepository<ASDataObjects.AstorBase.Material> repository = ASRepository.RepositoryFactory.GetRepository<ASDataObjects.AstorBase.Material>(ASRepository.eDatabase.eAny))
        {
          ASDataObjects.AstorBase.Material materialS = repository.Select(new ASRepository.Criteria.SingleSelByPropValue<ASDataObjects.AstorBase.Material, string>("Key", strMaterialKey));
          if (materialS != null)
          {
            UpdateMaterialDict(obj, elemIfc, strMaterialKey, materialS.RunName);
            return;
          }
        }
        using (ASRepository.IRepository<ASDataObjects.AstorBase.Material> repository = ASRepository.RepositoryFactory.GetRepository<ASDataObjects.AstorBase.Material>(ASRepository.eDatabase.eProject))
        {
          ASDataObjects.AstorBase.Material materialS = repository.Select(new ASRepository.Criteria.SingleSelByPropValue<ASDataObjects.AstorBase.Material, string>("Key", strMaterialKey));
          if (materialS != null)
          {
            UpdateMaterialDict(obj, elemIfc, strMaterialKey, materialS.RunName);
            return;
          }
        }
      }
      else
      {
        UpdateMaterialDict(obj, elemIfc, strMaterialKey, "");
      }

    }


    /// <summary>
    /// Adds the layer to the model before returning it, so it is defined before the layer set
    /// refers to it.
    /// </summary>
    public IfcMaterialLayer AddMaterialLayer(IfcMaterial materialIFC, double thickness)
    {
      IfcMaterialLayer layerIFC = new IfcMaterialLayer()
      {
        Material = materialIFC,
        LayerThickness = thickness,
        IsVentilated = null
      };
      EbInstanceModel.EarlyBindingInstanceModel.Add(layerIFC);
      return layerIFC;
    }

    /// <summary>
    /// The set holds a single layer and takes that layer's material name.
    /// </summary>
    public IfcMaterialLayerSet AddMaterialLayerSet(IfcMaterialLayer layer)
    {
      IfcMaterialLayerSet layerSetIFC = new IfcMaterialLayerSet()
      {
        MaterialLayers = new List<IfcMaterialLayer>() { layer },
        LayerSetName = layer.Material.Name
      };
      EbInstanceModel.EarlyBindingInstanceModel.Add(layerSetIFC);
      return layerSetIFC;
    }

    /// <summary>
    /// Returns null when the key is unknown or no layer set matches. Only the first layer of each
    /// set is compared, since sets built here always hold one layer.
    /// </summary>
    public IfcMaterialSelect? GetIFcMaterialSelect(string matName, double thickness)
    {
      if (_MaterialSelectDict.ContainsKey(matName))
      {
        foreach (IfcMaterialSelect matelem in _MaterialSelectDict[matName])
        {
          // skip simplematerial case: Value is not IfcMaterial
          if (matelem.Value is IfcMaterial)
            continue;

          double dThickness = matelem.AIfcMaterialLayerSet.MaterialLayers[0].LayerThickness;
          if (Math.Abs(thickness - dThickness) < _tol.EqualPoint)
          {
            return matelem;
          }
        }
      }
      return null;
    }

    #endregion
  }
}
