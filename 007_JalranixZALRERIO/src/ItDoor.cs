/*
 * Door opening that measures its width from the family instance's local extents. When saved, it
 * looks up door and lintel reinforcement in the project data for the wall's product type and then
 * stores itself on the element.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Jalranix.ZALRERIO.ProjectData;
using static Jalranix.ZALRERIO.ItGlobals;
using static JalranixLocalisation.Localisation;
using Jalranix.ZALRERIO.Reinforcement;

namespace Jalranix.ZALRERIO
{
  public class ItDoor : ItOpeningBase
  {
    public ItDoor() : base() { }

    public ItDoor( ProductType productType ) : base( productType ) { }

    public ItDoor( ItDoor orig )
        : base( orig )
    { }

    public override double getWidth( Element elem )
    {
      // -1 marks an element that is not a FamilyInstance. Otherwise the width is the local X
      // extent; for example, x1 = 0.2 and x2 = 1.2 give 1.0.
      var width = -1.0;
      var fi = elem as FamilyInstance;
      if ( fi != null )
      {
        double x1, x2, y1, y2, z1, z2;
        fi.getLocalExtents( out x1, out x2, out y1, out y2, out z1, out z2 );
        width = ( x2 - x1 );
      }
      return width;
    }

    public override void saveData( Autodesk.Revit.DB.Wall wall, ProjectData.ItProjectData projectData, Element elem )
    {
      var width = getWidth( elem );
      ItReinfTypeDoor doorReinfType = null;
      var prodGrp = wall.getProductType();
      // Other product types leave doorReinfType null, so the existing reinfTypeOpening is kept.
      switch ( prodGrp )
      {
        case ProductType.SDW:
          var projDataSD = projectData.getProjData( ProductType.SDW ) as ProjectData.ItProjDataWallSD;
          if ( projDataSD != null )
          {
            // The door reinforcement type is chosen by wall thickness. The lintel lookup uses the
            // opening width and is applied to this door.
            projDataSD.getDoorReinfType( wall.Width, out doorReinfType );
            projDataSD.getLintelReinfType( width, this );
          }
          break;
        case ProductType.SWW:
          var projDataSW = projectData.getProjData( ProductType.SWW ) as ProjectData.ItProjDataWallSW;
          if ( projDataSW != null )
          {
            projDataSW.getDoorReinfType( wall.Width, out doorReinfType );
            projDataSW.getLintelReinfType( width, this );
          }
          break;
        case ProductType.DBW:
          var projDataDB = projectData.getProjData( ProductType.DBW ) as ProjectData.ItProjDataWallDB;
          if ( projDataDB != null )
          {
            projDataDB.getDoorReinfType( wall.Width, out doorReinfType );
            projDataDB.getLintelReinfType( width, this );
          }
          break;
      }
      // A new ItReinfTypeDoor is filled through copyFrom, rather than putting the project-data
      // object itself into reinfTypeOpening.
      if ( doorReinfType != null )
      {
        reinfTypeOpening = new ItReinfTypeDoor();
        reinfTypeOpening.copyFrom( doorReinfType );
      }
      // Persists this object, including the chosen reinforcement, to the element under
      // ItBase.guid.
      elem.save( this, ItBase.guid, true );
    }

    public override ItReinfTypeWallOpening getReinfTypeInstance()
    {
      // Supplies the door-specific reinforcement type wherever an opening reinforcement instance
      // is needed.
      return new ItReinfTypeDoor();
    }
  }
}
