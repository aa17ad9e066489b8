/*
 * Writes model entities as text records in the STEP Part 21 exchange format. Each class overrides
 * WriteToP21 to write its runtime type name in upper case, then a parenthesised, comma-separated
 * list of attribute slots, with inherited attributes ahead of the class's own. Each slot is "$"
 * when the field is null, "*" when the value reports IsDerived, "#" plus the EIN when the field
 * holds another entity, or the value's own WriteToP21 output otherwise. List fields hand the whole
 * slot to the list's WriteToP21. The two [Inverse] fields are not written, and no method writes
 * anything before the type name or after the closing parenthesis.
 */
using System;
using System.IO;
using System.Collections.Generic;
using EbInstanceModel;

namespace IFC2X3
{
  /// <summary>
  /// Holds one entity reference, Material, and writes it as a one-slot record: a material with EIN
  /// 7 gives "IFCMATERIALPROPERTIES(#7)", and an unset one gives "IFCMATERIALPROPERTIES($)".
  /// </summary>
  public class IfcMaterialProperties : P21Instance
  {
    [Immediate]
    public IfcMaterial Material;
    /// <summary>
    /// The parameterless constructor leaves Material null, so a record written before it is set has
    /// "$" in its only slot.
    /// </summary>
    public IfcMaterialProperties()
    {
    }
    public override void WriteToP21(StreamWriter p21File)
    {
      // GetType() returns the runtime type, so a subclass that reused this method would still
      // write its own name, upper-cased, e.g. IFCMATERIALPROPERTIES.
      p21File.Write(GetType().Name.ToUpper());
      p21File.Write("(");
      {
        // Null is tested before IsDerived, so IsDerived is only read on a present value; null maps
        // to "$" and derived to "*".
        if (Material == null)
        {
          p21File.Write("$");
        }
        else if (Material.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          // Material is another instance, so only its EIN is written after "#", not its
          // attributes.
          p21File.Write("#" + Material.EIN);
        }
      }
      p21File.Write(")");
    }
  }
  /// <summary>
  /// Adds no fields of its own and writes the three inherited values Location, ItemReference and
  /// Name in that order, so with all three unset it gives "IFCEXTERNALLYDEFINEDHATCHSTYLE($,$,$)".
  /// </summary>
  public class IfcExternallyDefinedHatchStyle : IfcExternalReference
  {
    public IfcExternallyDefinedHatchStyle()
    {
    }
    public override void WriteToP21(StreamWriter p21File)
    {
      p21File.Write(GetType().Name.ToUpper());
      p21File.Write("(");
      {
        if (Location == null)
        {
          p21File.Write("$");
        }
        else if (Location.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          // Unlike entity fields, Location is written inline through its own WriteToP21 rather
          // than as a "#" reference.
          Location.WriteToP21(p21File);
        }
      }
      // Commas go between slots only, never after the last one, so the number of slots in the
      // output matches the number of attributes written: three here.
      p21File.Write(",");
      {
        if (ItemReference == null)
        {
          p21File.Write("$");
        }
        else if (ItemReference.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          ItemReference.WriteToP21(p21File);
        }
      }
      p21File.Write(",");
      {
        if (Name == null)
        {
          p21File.Write("$");
        }
        else if (Name.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          Name.WriteToP21(p21File);
        }
      }
      p21File.Write(")");
    }
  }
  /// <summary>
  /// Writes the same three inherited slots as the hatch style class; only the leading type name
  /// from GetType() differs.
  /// </summary>
  public class IfcExternallyDefinedSurfaceStyle : IfcExternalReference
  {
    public IfcExternallyDefinedSurfaceStyle()
    {
    }
    public override void WriteToP21(StreamWriter p21File)
    {
      p21File.Write(GetType().Name.ToUpper());
      p21File.Write("(");
      {
        if (Location == null)
        {
          p21File.Write("$");
        }
        else if (Location.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          Location.WriteToP21(p21File);
        }
      }
      p21File.Write(",");
      {
        if (ItemReference == null)
        {
          p21File.Write("$");
        }
        else if (ItemReference.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          ItemReference.WriteToP21(p21File);
        }
      }
      p21File.Write(",");
      {
        if (Name == null)
        {
          p21File.Write("$");
        }
        else if (Name.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          Name.WriteToP21(p21File);
        }
      }
      p21File.Write(")");
    }
  }
  /// <summary>
  /// Writes the same three inherited Location, ItemReference and Name slots, under the name
  /// IFCEXTERNALLYDEFINEDSYMBOL.
  /// </summary>
  public class IfcExternallyDefinedSymbol : IfcExternalReference
  {
    public IfcExternallyDefinedSymbol()
    {
    }
    public override void WriteToP21(StreamWriter p21File)
    {
      p21File.Write(GetType().Name.ToUpper());
      p21File.Write("(");
      {
        if (Location == null)
        {
          p21File.Write("$");
        }
        else if (Location.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          Location.WriteToP21(p21File);
        }
      }
      p21File.Write(",");
      {
        if (ItemReference == null)
        {
          p21File.Write("$");
        }
        else if (ItemReference.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          ItemReference.WriteToP21(p21File);
        }
      }
      p21File.Write(",");
      {
        if (Name == null)
        {
          p21File.Write("$");
        }
        else if (Name.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          Name.WriteToP21(p21File);
        }
      }
      p21File.Write(")");
    }
  }
  /// <summary>
  /// Writes the same three inherited Location, ItemReference and Name slots, under the name
  /// IFCEXTERNALLYDEFINEDTEXTFONT.
  /// </summary>
  public class IfcExternallyDefinedTextFont : IfcExternalReference
  {
    public IfcExternallyDefinedTextFont()
    {
    }
    public override void WriteToP21(StreamWriter p21File)
    {
      p21File.Write(GetType().Name.ToUpper());
      p21File.Write("(");
      {
        if (Location == null)
        {
          p21File.Write("$");
        }
        else if (Location.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          Location.WriteToP21(p21File);
        }
      }
      p21File.Write(",");
      {
        if (ItemReference == null)
        {
          p21File.Write("$");
        }
        else if (ItemReference.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          ItemReference.WriteToP21(p21File);
        }
      }
      p21File.Write(",");
      {
        if (Name == null)
        {
          p21File.Write("$");
        }
        else if (Name.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          Name.WriteToP21(p21File);
        }
      }
      p21File.Write(")");
    }
  }
  /// <summary>
  /// Writes the same three inherited slots; ReferenceIntoLibrary is an [Inverse] list and is not
  /// written, so filling it changes nothing in the output.
  /// </summary>
  public class IfcLibraryReference : IfcExternalReference
  {
    /// <summary>
    /// Inverse list that WriteToP21 skips; no code here reads or fills it.
    /// </summary>
    [Inverse]
    public List<IfcLibraryInformation> ReferenceIntoLibrary;
    public IfcLibraryReference()
    {
    }
    public override void WriteToP21(StreamWriter p21File)
    {
      p21File.Write(GetType().Name.ToUpper());
      p21File.Write("(");
      {
        if (Location == null)
        {
          p21File.Write("$");
        }
        else if (Location.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          Location.WriteToP21(p21File);
        }
      }
      p21File.Write(",");
      {
        if (ItemReference == null)
        {
          p21File.Write("$");
        }
        else if (ItemReference.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          ItemReference.WriteToP21(p21File);
        }
      }
      p21File.Write(",");
      {
        if (Name == null)
        {
          p21File.Write("$");
        }
        else if (Name.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          Name.WriteToP21(p21File);
        }
      }
      p21File.Write(")");
    }
  }
  /// <summary>
  /// Extends the swept solid with a direction reference and a depth value and writes four slots:
  /// the two from IfcSweptAreaSolid first, then ExtrudedDirection and Depth. For example, SweptArea
  /// #3, Position #4, ExtrudedDirection #5 and an unset Depth give
  /// "IFCEXTRUDEDAREASOLID(#3,#4,#5,$)".
  /// </summary>
  public class IfcExtrudedAreaSolid : IfcSweptAreaSolid
  {
    [Immediate]
    public IfcDirection ExtrudedDirection;
    [Immediate]
    public IfcPositiveLengthMeasure Depth;
    public IfcExtrudedAreaSolid()
    {
    }
    public override void WriteToP21(StreamWriter p21File)
    {
      p21File.Write(GetType().Name.ToUpper());
      p21File.Write("(");
      {
        // The inherited slots are written again here rather than by calling the base method,
        // because the base method closes the parenthesis after its two slots.
        if (SweptArea == null)
        {
          p21File.Write("$");
        }
        else if (SweptArea.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          p21File.Write("#" + SweptArea.EIN);
        }
      }
      p21File.Write(",");
      {
        if (Position == null)
        {
          p21File.Write("$");
        }
        else if (Position.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          p21File.Write("#" + Position.EIN);
        }
      }
      p21File.Write(",");
      {
        if (ExtrudedDirection == null)
        {
          p21File.Write("$");
        }
        else if (ExtrudedDirection.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          p21File.Write("#" + ExtrudedDirection.EIN);
        }
      }
      p21File.Write(",");
      {
        if (Depth == null)
        {
          p21File.Write("$");
        }
        else if (Depth.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          // Depth is a measure value, so it is written inline, unlike the three references before
          // it.
          Depth.WriteToP21(p21File);
        }
      }
      p21File.Write(")");
    }
  }
  /// <summary>
  /// Holds a profile reference and a 3D placement reference, written as two slots;
  /// IfcExtrudedAreaSolid repeats these two slots at the front of its own record.
  /// </summary>
  public class IfcSweptAreaSolid : IfcSolidModel
  {
    [Immediate]
    public IfcProfileDef SweptArea;
    [Immediate]
    public IfcAxis2Placement3D Position;
    public IfcSweptAreaSolid()
    {
    }
    public override void WriteToP21(StreamWriter p21File)
    {
      p21File.Write(GetType().Name.ToUpper());
      p21File.Write("(");
      {
        if (SweptArea == null)
        {
          p21File.Write("$");
        }
        else if (SweptArea.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          p21File.Write("#" + SweptArea.EIN);
        }
      }
      p21File.Write(",");
      {
        if (Position == null)
        {
          p21File.Write("$");
        }
        else if (Position.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          p21File.Write("#" + Position.EIN);
        }
      }
      p21File.Write(")");
    }
  }
  /// <summary>
  /// Writes a single slot holding the Bounds list, and the list's own WriteToP21 produces that
  /// whole slot.
  /// </summary>
  public class IfcFace : IfcTopologicalRepresentationItem
  {
    [Immediate]
    public List<IfcFaceBound> Bounds;
    public IfcFace()
    {
    }
    public override void WriteToP21(StreamWriter p21File)
    {
      p21File.Write(GetType().Name.ToUpper());
      p21File.Write("(");
      {
        // The list writes itself with no null check first, so Bounds must be set before writing.
        // The list writer writes a null list as "$".
        Bounds.WriteToP21(p21File);
      }
      p21File.Write(")");
    }
  }
  /// <summary>
  /// Writes three slots: the inherited Bounds list, a FaceSurface reference, and the SameSense
  /// value written inline.
  /// </summary>
  public class IfcFaceSurface : IfcFace
  {
    [Immediate]
    public IfcSurface FaceSurface;
    [Immediate]
    public BOOLEAN SameSense;
    public IfcFaceSurface()
    {
    }
    public override void WriteToP21(StreamWriter p21File)
    {
      p21File.Write(GetType().Name.ToUpper());
      p21File.Write("(");
      {
        // The comma after the list is written in the same block as the list, not after the block
        // as for the other slots, so moving the list call without it would merge two slots.
        Bounds.WriteToP21(p21File);
        p21File.Write(",");
      }
      {
        if (FaceSurface == null)
        {
          p21File.Write("$");
        }
        else if (FaceSurface.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          p21File.Write("#" + FaceSurface.EIN);
        }
      }
      p21File.Write(",");
      {
        // SameSense is compared with null like the references, so an unset BOOLEAN gives "$"
        // rather than a default value.
        if (SameSense == null)
        {
          p21File.Write("$");
        }
        else if (SameSense.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          SameSense.WriteToP21(p21File);
        }
      }
      p21File.Write(")");
    }
  }
  /// <summary>
  /// Writes a single slot with the FbsmFaces list, and no null or IsDerived check is made on the
  /// list first.
  /// </summary>
  public class IfcFaceBasedSurfaceModel : IfcGeometricRepresentationItem
  {
    [Immediate]
    public List<IfcConnectedFaceSet> FbsmFaces;
    public IfcFaceBasedSurfaceModel()
    {
    }
    public override void WriteToP21(StreamWriter p21File)
    {
      p21File.Write(GetType().Name.ToUpper());
      p21File.Write("(");
      {
        FbsmFaces.WriteToP21(p21File);
      }
      p21File.Write(")");
    }
  }
  /// <summary>
  /// Writes a loop reference and an Orientation value; a Bound with EIN 12 and a derived
  /// Orientation give "IFCFACEBOUND(#12,*)".
  /// </summary>
  public class IfcFaceBound : IfcTopologicalRepresentationItem
  {
    [Immediate]
    public IfcLoop Bound;
    [Immediate]
    public BOOLEAN Orientation;
    public IfcFaceBound()
    {
    }
    public override void WriteToP21(StreamWriter p21File)
    {
      p21File.Write(GetType().Name.ToUpper());
      p21File.Write("(");
      {
        if (Bound == null)
        {
          p21File.Write("$");
        }
        else if (Bound.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          p21File.Write("#" + Bound.EIN);
        }
      }
      p21File.Write(",");
      {
        if (Orientation == null)
        {
          p21File.Write("$");
        }
        else if (Orientation.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          Orientation.WriteToP21(p21File);
        }
      }
      p21File.Write(")");
    }
  }
  /// <summary>
  /// Adds no fields, and its method matches IfcFaceBound's step for step; the output differs only
  /// in the type name, e.g. "IFCFACEOUTERBOUND(#12,*)".
  /// </summary>
  public class IfcFaceOuterBound : IfcFaceBound
  {
    public IfcFaceOuterBound()
    {
    }
    public override void WriteToP21(StreamWriter p21File)
    {
      p21File.Write(GetType().Name.ToUpper());
      p21File.Write("(");
      {
        if (Bound == null)
        {
          p21File.Write("$");
        }
        else if (Bound.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          p21File.Write("#" + Bound.EIN);
        }
      }
      p21File.Write(",");
      {
        if (Orientation == null)
        {
          p21File.Write("$");
        }
        else if (Orientation.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          Orientation.WriteToP21(p21File);
        }
      }
      p21File.Write(")");
    }
  }
  /// <summary>
  /// Adds no fields and writes the single inherited Outer slot as IfcManifoldSolidBrep does, under
  /// its own type name.
  /// </summary>
  public class IfcFacetedBrep : IfcManifoldSolidBrep
  {
    public IfcFacetedBrep()
    {
    }
    public override void WriteToP21(StreamWriter p21File)
    {
      p21File.Write(GetType().Name.ToUpper());
      p21File.Write("(");
      {
        if (Outer == null)
        {
          p21File.Write("$");
        }
        else if (Outer.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          p21File.Write("#" + Outer.EIN);
        }
      }
      p21File.Write(")");
    }
  }
  /// <summary>
  /// Holds one closed-shell reference, Outer, written as "#" and its EIN, as "$" when null or as
  /// "*" when derived.
  /// </summary>
  public class IfcManifoldSolidBrep : IfcSolidModel
  {
    [Immediate]
    public IfcClosedShell Outer;
    public IfcManifoldSolidBrep()
    {
    }
    public override void WriteToP21(StreamWriter p21File)
    {
      p21File.Write(GetType().Name.ToUpper());
      p21File.Write("(");
      {
        if (Outer == null)
        {
          p21File.Write("$");
        }
        else if (Outer.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          p21File.Write("#" + Outer.EIN);
        }
      }
      p21File.Write(")");
    }
  }
  /// <summary>
  /// Writes two slots: the inherited Outer reference, then the Voids list.
  /// </summary>
  public class IfcFacetedBrepWithVoids : IfcManifoldSolidBrep
  {
    [Immediate]
    public List<IfcClosedShell> Voids;
    public IfcFacetedBrepWithVoids()
    {
    }
    public override void WriteToP21(StreamWriter p21File)
    {
      p21File.Write(GetType().Name.ToUpper());
      p21File.Write("(");
      {
        if (Outer == null)
        {
          p21File.Write("$");
        }
        else if (Outer.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          p21File.Write("#" + Outer.EIN);
        }
      }
      p21File.Write(",");
      {
        // Voids is passed straight to the list writer, with no null or IsDerived check on the list
        // itself.
        Voids.WriteToP21(p21File);
      }
      p21File.Write(")");
    }
  }
  /// <summary>
  /// Writes seven slots: the inherited Name label, then tension failure forces along X, Y and Z,
  /// then compression failure forces along X, Y and Z, all inline values. With only TensionFailureZ
  /// derived and the rest unset, the output is "IFCFAILURECONNECTIONCONDITION($,$,$,*,$,$,$)".
  /// </summary>
  public class IfcFailureConnectionCondition : IfcStructuralConnectionCondition
  {
    [Immediate]
    public IfcForceMeasure TensionFailureX;
    [Immediate]
    public IfcForceMeasure TensionFailureY;
    [Immediate]
    public IfcForceMeasure TensionFailureZ;
    [Immediate]
    public IfcForceMeasure CompressionFailureX;
    [Immediate]
    public IfcForceMeasure CompressionFailureY;
    [Immediate]
    public IfcForceMeasure CompressionFailureZ;
    public IfcFailureConnectionCondition()
    {
    }
    public override void WriteToP21(StreamWriter p21File)
    {
      p21File.Write(GetType().Name.ToUpper());
      p21File.Write("(");
      {
        // Name belongs to IfcStructuralConnectionCondition and goes first, since inherited
        // attributes precede the class's own.
        if (Name == null)
        {
          p21File.Write("$");
        }
        else if (Name.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          Name.WriteToP21(p21File);
        }
      }
      p21File.Write(",");
      {
        if (TensionFailureX == null)
        {
          p21File.Write("$");
        }
        else if (TensionFailureX.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          TensionFailureX.WriteToP21(p21File);
        }
      }
      p21File.Write(",");
      {
        if (TensionFailureY == null)
        {
          p21File.Write("$");
        }
        else if (TensionFailureY.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          TensionFailureY.WriteToP21(p21File);
        }
      }
      p21File.Write(",");
      {
        if (TensionFailureZ == null)
        {
          p21File.Write("$");
        }
        else if (TensionFailureZ.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          TensionFailureZ.WriteToP21(p21File);
        }
      }
      p21File.Write(",");
      {
        if (CompressionFailureX == null)
        {
          p21File.Write("$");
        }
        else if (CompressionFailureX.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          CompressionFailureX.WriteToP21(p21File);
        }
      }
      p21File.Write(",");
      {
        if (CompressionFailureY == null)
        {
          p21File.Write("$");
        }
        else if (CompressionFailureY.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          CompressionFailureY.WriteToP21(p21File);
        }
      }
      p21File.Write(",");
      {
        if (CompressionFailureZ == null)
        {
          p21File.Write("$");
        }
        else if (CompressionFailureZ.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          CompressionFailureZ.WriteToP21(p21File);
        }
      }
      p21File.Write(")");
    }
  }
  /// <summary>
  /// Base condition with a single label slot, so its own record holds just the Name value.
  /// </summary>
  public class IfcStructuralConnectionCondition : P21Instance
  {
    [Immediate]
    public IfcLabel Name;
    public IfcStructuralConnectionCondition()
    {
    }
    public override void WriteToP21(StreamWriter p21File)
    {
      p21File.Write(GetType().Name.ToUpper());
      p21File.Write("(");
      {
        if (Name == null)
        {
          p21File.Write("$");
        }
        else if (Name.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          Name.WriteToP21(p21File);
        }
      }
      p21File.Write(")");
    }
  }
  /// <summary>
  /// Writes ten slots: GlobalId, the OwnerHistory reference, Name, Description,
  /// ApplicableOccurrence, the HasPropertySets and RepresentationMaps lists, Tag, ElementType, and
  /// last the class's own PredefinedType.
  /// </summary>
  public class IfcFanType : IfcFlowMovingDeviceType
  {
    [Immediate]
    public IfcFanTypeEnum PredefinedType;
    public IfcFanType()
    {
    }
    public override void WriteToP21(StreamWriter p21File)
    {
      p21File.Write(GetType().Name.ToUpper());
      p21File.Write("(");
      {
        if (GlobalId == null)
        {
          p21File.Write("$");
        }
        else if (GlobalId.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          GlobalId.WriteToP21(p21File);
        }
      }
      p21File.Write(",");
      {
        if (OwnerHistory == null)
        {
          p21File.Write("$");
        }
        else if (OwnerHistory.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          // OwnerHistory is the only entity reference among the first five slots; the others are
          // values written inline.
          p21File.Write("#" + OwnerHistory.EIN);
        }
      }
      p21File.Write(",");
      {
        if (Name == null)
        {
          p21File.Write("$");
        }
        else if (Name.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          Name.WriteToP21(p21File);
        }
      }
      p21File.Write(",");
      {
        if (Description == null)
        {
          p21File.Write("$");
        }
        else if (Description.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          Description.WriteToP21(p21File);
        }
      }
      p21File.Write(",");
      {
        if (ApplicableOccurrence == null)
        {
          p21File.Write("$");
        }
        else if (ApplicableOccurrence.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          ApplicableOccurrence.WriteToP21(p21File);
        }
      }
      p21File.Write(",");
      {
        // The two list slots write their trailing commas inside their own blocks, which is why no
        // separate comma follows them before Tag.
        HasPropertySets.WriteToP21(p21File);
        p21File.Write(",");
      }
      {
        RepresentationMaps.WriteToP21(p21File);
        p21File.Write(",");
      }
      {
        if (Tag == null)
        {
          p21File.Write("$");
        }
        else if (Tag.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          Tag.WriteToP21(p21File);
        }
      }
      p21File.Write(",");
      {
        if (ElementType == null)
        {
          p21File.Write("$");
        }
        else if (ElementType.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          ElementType.WriteToP21(p21File);
        }
      }
      p21File.Write(",");
      {
        // PredefinedType goes through the same null and IsDerived checks as the other values
        // before it writes itself.
        if (PredefinedType == null)
        {
          p21File.Write("$");
        }
        else if (PredefinedType.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          PredefinedType.WriteToP21(p21File);
        }
      }
      p21File.Write(")");
    }
  }
  /// <summary>
  /// Writes ten slots: eight inherited ones ending with Tag, then NominalDiameter and NominalLength
  /// written inline as length measures.
  /// </summary>
  public class IfcMechanicalFastener : IfcFastener
  {
    [Immediate]
    public IfcPositiveLengthMeasure NominalDiameter;
    [Immediate]
    public IfcPositiveLengthMeasure NominalLength;
    public IfcMechanicalFastener()
    {
    }
    public override void WriteToP21(StreamWriter p21File)
    {
      p21File.Write(GetType().Name.ToUpper());
      p21File.Write("(");
      {
        if (GlobalId == null)
        {
          p21File.Write("$");
        }
        else if (GlobalId.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          GlobalId.WriteToP21(p21File);
        }
      }
      p21File.Write(",");
      {
        if (OwnerHistory == null)
        {
          p21File.Write("$");
        }
        else if (OwnerHistory.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          p21File.Write("#" + OwnerHistory.EIN);
        }
      }
      p21File.Write(",");
      {
        if (Name == null)
        {
          p21File.Write("$");
        }
        else if (Name.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          Name.WriteToP21(p21File);
        }
      }
      p21File.Write(",");
      {
        if (Description == null)
        {
          p21File.Write("$");
        }
        else if (Description.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          Description.WriteToP21(p21File);
        }
      }
      p21File.Write(",");
      {
        if (ObjectType == null)
        {
          p21File.Write("$");
        }
        else if (ObjectType.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          ObjectType.WriteToP21(p21File);
        }
      }
      p21File.Write(",");
      {
        if (ObjectPlacement == null)
        {
          p21File.Write("$");
        }
        else if (ObjectPlacement.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          // ObjectPlacement and Representation are written by reference, so only their EINs appear
          // in this record.
          p21File.Write("#" + ObjectPlacement.EIN);
        }
      }
      p21File.Write(",");
      {
        if (Representation == null)
        {
          p21File.Write("$");
        }
        else if (Representation.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          p21File.Write("#" + Representation.EIN);
        }
      }
      p21File.Write(",");
      {
        if (Tag == null)
        {
          p21File.Write("$");
        }
        else if (Tag.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          Tag.WriteToP21(p21File);
        }
      }
      p21File.Write(",");
      {
        if (NominalDiameter == null)
        {
          p21File.Write("$");
        }
        else if (NominalDiameter.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          NominalDiameter.WriteToP21(p21File);
        }
      }
      p21File.Write(",");
      {
        if (NominalLength == null)
        {
          p21File.Write("$");
        }
        else if (NominalLength.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          NominalLength.WriteToP21(p21File);
        }
      }
      p21File.Write(")");
    }
  }
  /// <summary>
  /// Adds no fields and writes the nine inherited type slots, the same sequence as IfcFanType
  /// without the trailing PredefinedType.
  /// </summary>
  public class IfcMechanicalFastenerType : IfcFastenerType
  {
    public IfcMechanicalFastenerType()
    {
    }
    public override void WriteToP21(StreamWriter p21File)
    {
      p21File.Write(GetType().Name.ToUpper());
      p21File.Write("(");
      {
        if (GlobalId == null)
        {
          p21File.Write("$");
        }
        else if (GlobalId.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          GlobalId.WriteToP21(p21File);
        }
      }
      p21File.Write(",");
      {
        if (OwnerHistory == null)
        {
          p21File.Write("$");
        }
        else if (OwnerHistory.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          p21File.Write("#" + OwnerHistory.EIN);
        }
      }
      p21File.Write(",");
      {
        if (Name == null)
        {
          p21File.Write("$");
        }
        else if (Name.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          Name.WriteToP21(p21File);
        }
      }
      p21File.Write(",");
      {
        if (Description == null)
        {
          p21File.Write("$");
        }
        else if (Description.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          Description.WriteToP21(p21File);
        }
      }
      p21File.Write(",");
      {
        if (ApplicableOccurrence == null)
        {
          p21File.Write("$");
        }
        else if (ApplicableOccurrence.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          ApplicableOccurrence.WriteToP21(p21File);
        }
      }
      p21File.Write(",");
      {
        // These lists are written without the null check used for the single values, unlike the
        // slots around them.
        HasPropertySets.WriteToP21(p21File);
        p21File.Write(",");
      }
      {
        RepresentationMaps.WriteToP21(p21File);
        p21File.Write(",");
      }
      {
        if (Tag == null)
        {
          p21File.Write("$");
        }
        else if (Tag.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          Tag.WriteToP21(p21File);
        }
      }
      p21File.Write(",");
      {
        if (ElementType == null)
        {
          p21File.Write("$");
        }
        else if (ElementType.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          ElementType.WriteToP21(p21File);
        }
      }
      p21File.Write(")");
    }
  }
  /// <summary>
  /// Writes eight inherited slots ending with Tag; ProjectsElements is [Inverse] and is not
  /// written.
  /// </summary>
  public class IfcFeatureElementAddition : IfcFeatureElement
  {
    /// <summary>
    /// A single inverse relation rather than a list; WriteToP21 leaves it out.
    /// </summary>
    [Inverse]
    public IfcRelProjectsElement ProjectsElements;
    public IfcFeatureElementAddition()
    {
    }
    public override void WriteToP21(StreamWriter p21File)
    {
      p21File.Write(GetType().Name.ToUpper());
      p21File.Write("(");
      {
        if (GlobalId == null)
        {
          p21File.Write("$");
        }
        else if (GlobalId.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          GlobalId.WriteToP21(p21File);
        }
      }
      p21File.Write(",");
      {
        if (OwnerHistory == null)
        {
          p21File.Write("$");
        }
        else if (OwnerHistory.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          p21File.Write("#" + OwnerHistory.EIN);
        }
      }
      p21File.Write(",");
      {
        if (Name == null)
        {
          p21File.Write("$");
        }
        else if (Name.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          Name.WriteToP21(p21File);
        }
      }
      p21File.Write(",");
      {
        if (Description == null)
        {
          p21File.Write("$");
        }
        else if (Description.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          Description.WriteToP21(p21File);
        }
      }
      p21File.Write(",");
      {
        if (ObjectType == null)
        {
          p21File.Write("$");
        }
        else if (ObjectType.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          ObjectType.WriteToP21(p21File);
        }
      }
      p21File.Write(",");
      {
        if (ObjectPlacement == null)
        {
          p21File.Write("$");
        }
        else if (ObjectPlacement.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          p21File.Write("#" + ObjectPlacement.EIN);
        }
      }
      p21File.Write(",");
      {
        if (Representation == null)
        {
          p21File.Write("$");
        }
        else if (Representation.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          p21File.Write("#" + Representation.EIN);
        }
      }
      p21File.Write(",");
      {
        if (Tag == null)
        {
          p21File.Write("$");
        }
        else if (Tag.IsDerived)
        {
          p21File.Write("*");
        }
        else
        {
          Tag.WriteToP21(p21File);
        }
      }
      // Tag is the last slot, so no comma comes before the closing parenthesis.
      p21File.Write(")");
    }
  }
}
