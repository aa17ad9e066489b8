/*
 * Represents a window opening whose saved data depends on the host wall's product type. Its width
 * is the X span of the family instance's local extents. Saving uses that width to look up the
 * lintel, and the wall width to look up the window opening reinforcement type, from the project
 * data for that product type. The found reinforcement type is copied onto this object before the
 * whole object is written back to the element.
 */
using Autodesk.Revit.DB;
using Jalranix.ZALRERIO.ProjectData;
using Jalranix.ZALRERIO.Reinforcement;
using Jalranix.ZALRERIO.Geometry;
using Jalranix.ZALRERIO.RevitGeometry;

namespace Jalranix.ZALRERIO
{
  /// <summary>
  /// A window opening in a wall
  /// </summary>
  public class ItWindow : ItOpeningBase
  {
    //The constructor.
    public ItWindow() : base() { }

    public ItWindow(ProductType productType) : base(productType) { }

    public ItWindow(ItWindow orig) : base(orig) { }

    //Override the width with the width of the local extents.
    public override double getWidth(Element elem)
    {
      // Stays -1 when the element is not a FamilyInstance; for extents from 0.5 to 1.7 along X the
      // width is 1.2.
      double elemWidth = -1;
      FamilyInstance famInstance = elem as FamilyInstance;

      if (famInstance != null)
      {
        double minX;
        double maxX;
        double minY;
        double maxY;
        double minZ;
        double maxZ;
        famInstance.getLocalExtents(out minX,
                                    out maxX,
                                    out minY,
                                    out maxY,
                                    out minZ,
                                    out maxZ);
        elemWidth = maxX - minX;
      }

      return elemWidth;
    }

    public override void saveData(
      Wall wall, 
      ItProjectData projectData, 
      Element elem)
    {
      //Update the reinforcement type for this item.
      double elemWidth = getWidth(elem);

      ItReinfTypeWindowOpening reinfTypeOpening = null;

      // Only the three wall product types are handled. For any other type, or when the project
      // data for the type is missing or of another class, no lookup happens and the current
      // opening type is kept.
      switch (wall.getProductType())
      {
      case ProductType.SDW:
        ItProjDataWallSD projDataSD = projectData.getProjData(
          ProductType.SDW) as ItProjDataWallSD;
        if (projDataSD != null)
        {
          projDataSD.getWindowOpeningReinfType(wall.Width, 
            out reinfTypeOpening);
          //Update the lintel.
          projDataSD.getLintelReinfType(elemWidth, this);
        }
        break;
      case ProductType.SWW:
        ItProjDataWallSW projDataSW = projectData.getProjData(
          ProductType.SWW) as ItProjDataWallSW;
        if (projDataSW != null)
        {
          projDataSW.getWindowOpeningReinfType(wall.Width, out reinfTypeOpening);
          //Update the lintel.
          projDataSW.getLintelReinfType(elemWidth, this);
        }
        break;
      case ProductType.DBW:
        ItProjDataWallDB projDataDB = projectData.getProjData(ProductType.DBW) 
                     as ItProjDataWallDB;
        if (projDataDB != null)
        {
          projDataDB.getWindowOpeningReinfType(wall.Width, out reinfTypeOpening);
          //Update the lintel.
          projDataDB.getLintelReinfType(elemWidth, this);
        }
        break;
      }

      //Make the item.
      if (null != reinfTypeOpening)
      {
        this.reinfTypeOpening = new ItReinfTypeWindowOpening();
        this.reinfTypeOpening.copyFrom(reinfTypeOpening);
      }

      //Modify and save the new data.
      elem.save(this, ItBase.guid, true);
    }
    
    /// <summary>
    /// Supplies the window-specific subtype for code that works through the base opening type.
    /// </summary>
    public override ItReinfTypeWallOpening getReinfTypeInstance()
    {
      return new ItReinfTypeWindowOpening();
    }
  }
}
