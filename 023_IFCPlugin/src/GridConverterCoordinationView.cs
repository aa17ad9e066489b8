/*
 * Creates an IfcGrid for Advance Steel grids in the coordination view and leaves everything else
 * to GridConverter.
 */
using Autodesk.AdvanceSteel.Modeler;
using IFC2X3;

namespace IFCPlugin
{
   class GridConverterCoordinationView : GridConverter
   {
      public GridConverterCoordinationView(Autodesk.AdvanceSteel.Modelling.Grid obj) : base(obj)
      { }
      protected override IfcProduct CreateIfcProduct()
      {
         return new IfcGrid();
      }
   }
}
