// Stand-in for the steel-modelling host's applicability ranges of a connection type: a table of
// rows, each a set of conditions (a property of one connected element between a minimum and a
// maximum), kept as bytes; validated against descriptors of the connected elements.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.AdvanceSteel.ConstructionTypes;

namespace Autodesk.AdvanceSteel.ApplicabilityRanges
{
  public class RuleApplicabilityPropertyId
  {
    public enum eLocation { kUnknown, kStart, kEnd, kMiddle }
    public RuleApplicabilityPropertyId(string name) { Name = name; }
    public string Name { get; }
  }

  /// <summary>The property values of one connected element, by property name.</summary>
  public class RuleApplicabilityObjectDescriptor
  {
    public Dictionary<string, double> Values { get; } = new Dictionary<string, double>();
  }

  public class RuleApplicabilityCondition
  {
    public enum eValidationResult { eValid, eInvalid, eInvalidInput }

    public RuleApplicabilityCondition(int elementIndex, RuleApplicabilityPropertyId property, double min, double max)
    {
      ElementIndex = elementIndex; Property = property; Min = min; Max = max;
    }
    public int ElementIndex { get; }
    public RuleApplicabilityPropertyId Property { get; }
    public double Min { get; }
    public double Max { get; }

    /// <summary>Invalid input when the element is not among the descriptors or lacks the property.</summary>
    public eValidationResult Validate(RuleApplicabilityObjectDescriptor[] descs, RuleApplicabilityPropertyId.eLocation[] ends)
    {
      if (ElementIndex < 0 || ElementIndex >= descs.Length || !descs[ElementIndex].Values.TryGetValue(Property.Name, out double v))
        return eValidationResult.eInvalidInput;
      return v >= Min && v <= Max ? eValidationResult.eValid : eValidationResult.eInvalid;
    }
  }

  public class RuleApplicabilityRangeRow
  {
    public List<RuleApplicabilityCondition> Conditions { get; } = new List<RuleApplicabilityCondition>();

    /// <summary>Valid when every condition is; invalid input wins over invalid.</summary>
    public RuleApplicabilityCondition.eValidationResult Validate(RuleApplicabilityObjectDescriptor[] descs, RuleApplicabilityPropertyId.eLocation[] ends)
    {
      var results = Conditions.Select(c => c.Validate(descs, ends)).ToList();
      if (results.Contains(RuleApplicabilityCondition.eValidationResult.eInvalidInput)) return RuleApplicabilityCondition.eValidationResult.eInvalidInput;
      return results.Contains(RuleApplicabilityCondition.eValidationResult.eInvalid) ? RuleApplicabilityCondition.eValidationResult.eInvalid : RuleApplicabilityCondition.eValidationResult.eValid;
    }
  }

  public class RuleApplicabilityRangeTable
  {
    public List<RuleApplicabilityRangeRow> Rows { get; } = new List<RuleApplicabilityRangeRow>();

    /// <summary>The connection fits when any row is valid.</summary>
    public bool Validate(RuleApplicabilityObjectDescriptor[] descs, RuleApplicabilityPropertyId.eLocation[] ends)
      => Rows.Any(r => r.Validate(descs, ends) == RuleApplicabilityCondition.eValidationResult.eValid);

    /// <summary>The rows as bytes: row count, then per row its condition count and per condition
    /// element index, property name, minimum and maximum.</summary>
    public byte[] Data
    {
      get
      {
        var ms = new MemoryStream();
        using (var w = new BinaryWriter(ms))
        {
          w.Write(Rows.Count);
          foreach (var r in Rows)
          {
            w.Write(r.Conditions.Count);
            foreach (var c in r.Conditions) { w.Write(c.ElementIndex); w.Write(c.Property.Name); w.Write(c.Min); w.Write(c.Max); }
          }
        }
        return ms.ToArray();
      }
      set
      {
        Rows.Clear();
        using (var rd = new BinaryReader(new MemoryStream(value ?? new byte[0])))
        {
          if (rd.BaseStream.Length == 0) return;
          int nRows = rd.ReadInt32();
          for (int i = 0; i < nRows; i++)
          {
            var row = new RuleApplicabilityRangeRow();
            int nConds = rd.ReadInt32();
            for (int j = 0; j < nConds; j++)
              row.Conditions.Add(new RuleApplicabilityCondition(rd.ReadInt32(), new RuleApplicabilityPropertyId(rd.ReadString()), rd.ReadDouble(), rd.ReadDouble()));
            Rows.Add(row);
          }
        }
      }
    }
  }

  /// <summary>A joint seen by the ranges: its driver parts and where each is joined.</summary>
  public class RuleApplicabilityConnection
  {
    private readonly AutoConstructionObject _joint;
    public RuleApplicabilityConnection(AutoConstructionObject joint) { _joint = joint; }

    public void GetDriversInfo(out AtomicElement[] elements, out RuleApplicabilityPropertyId.eLocation[] locations)
    {
      elements = _joint == null ? new AtomicElement[0]
        : _joint.Drivers.Select(id => CADAccess.DatabaseManager.Open(id) as AtomicElement).Where(e => e != null).ToArray();
      locations = elements.Select(e => RuleApplicabilityPropertyId.eLocation.kUnknown).ToArray();
    }
  }
}
