// Stand-in for the host's Location.
namespace Autodesk.Revit.DB
{
    public class Location : APIObject
    {
        internal Element Owner { get; set; }

        public bool Move(XYZ translation)
        {
            Owner?.Document?.CheckModifiable();
            bool moved = MoveBy(translation);
            if (moved) Owner?.Document?.MarkModified(Owner.Id);
            return moved;
        }

        internal virtual bool MoveBy(XYZ translation) => false;
    }
}
