// Stand-in for the host's ProjectLocation.

namespace Autodesk.Revit.DB
{
    public class ProjectLocation : Element
    {
        private ProjectPosition m_position = new ProjectPosition(0, 0, 0, 0);

        internal ProjectLocation() { }

        public void SetProjectPosition(XYZ point, ProjectPosition position)
        {
            Document?.CheckModifiable();
            m_position = position;
        }

        /// <summary>Project coordinates to shared coordinates: the position's offset after a rotation about Z.</summary>
        public Transform GetTransform() => GetTotalTransform().Inverse;

        /// <summary>Shared coordinates to project coordinates: a rotation about Z and then the position's offset.</summary>
        public Transform GetTotalTransform()
        {
            Transform t = Transform.CreateRotation(XYZ.BasisZ, m_position.Angle);
            t.Origin = new XYZ(m_position.EastWest, m_position.NorthSouth, m_position.Elevation);
            return t.Inverse;
        }
    }
}
