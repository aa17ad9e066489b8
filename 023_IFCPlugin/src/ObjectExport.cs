/*
 * Converts a selection of model objects to IFC, higher-scored objects first, using a converter
 * factory. It records each source object with its resulting instance and counts conversions per
 * element type. Compound beams without a converter are still passed to ExportMainParts.
 * FilterObjects, ExportMainParts and GetDescription are hooks for subclasses and do nothing here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using EbInstanceModel;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Export.IFC;

namespace IFCPlugin
{
  class ObjectExport
  {
    //if the extraction of the Ifc elements are erroneous then return error type messaged
    public IfcExportResults ExportObjects(IEnumerable<FilerObject> selectedObjs, ObjectConverterFactory objConvFactory, out Dictionary<FilerObject, P21Instance> map)
    {
      map = new Dictionary<FilerObject, P21Instance>();

      FilterObjects(selectedObjs);
      IEnumerable<FilerObject> sortedObjs = SortObjects(selectedObjs);
      List<FilerObject> exportedObjects = new List<FilerObject>();
      IfcExportResults exportResults = new IfcExportResults();
      foreach (FilerObject obj in sortedObjs)
      {
        ObjectConverter objConv = objConvFactory.getIFCConverter(obj);
        if (objConv != null)
        {
          exportedObjects.Add(obj);
          // The counter below is incremented even when Convert returns null; only the map entry is
          // skipped.
          P21Instance ifcInstance = objConv.Convert();
          if (ifcInstance != null)
            map.Add(obj, ifcInstance);
          exportResults.IncExportedObjectCounter(objConv.GetElementType());
        }
        else if (obj is Autodesk.AdvanceSteel.Modelling.CompoundBeam)
        {
          exportedObjects.Add(obj);
        }
      }

      ExportMainParts(exportedObjects);

      return exportResults;
    }
    /// <summary>
    /// Ties keep their selection order, because LINQ orderby is a stable sort.
    /// </summary>
    protected virtual IEnumerable<FilerObject> SortObjects(IEnumerable<FilerObject> selectedObj)
    {
      return from o in selectedObj
             orderby GetScore(o) descending
             select o;
    }
    /// <summary>
    /// Main-alias beam 102, plate 101, other main alias 100, bolt pattern 12, weld pattern 11,
    /// other atomic elements 10, everything else 0. Sorted descending, beams come first.
    /// </summary>
    private long GetScore(FilerObject obj)
    {
      long score = 0;
      if (obj is Autodesk.AdvanceSteel.ConstructionTypes.AtomicElement)
      {
        score = 10;
        if (obj is Autodesk.AdvanceSteel.ConstructionTypes.MainAlias)
        {
          score *= 10;
          if (obj is Autodesk.AdvanceSteel.Modelling.Plate)
            score += 1;
          else if (obj is Autodesk.AdvanceSteel.Modelling.Beam)
            score += 2;
        }
        else
        {
          if (obj is Autodesk.AdvanceSteel.Modelling.WeldPattern)
            score += 1;
          if (obj is Autodesk.AdvanceSteel.Modelling.BoltPattern)
            score += 2;
        }
      }
      return score;
    }
    protected virtual void FilterObjects(IEnumerable<FilerObject> selectedObjs)
    {
    }
    protected virtual void ExportMainParts(IEnumerable<FilerObject> selectedObjs)
    {
    }
    public virtual string GetDescription()
    {
      return "";
    }
  }
}
