using Autodesk.Revit.DB;
using log4net;

namespace RVT2LMV
{
    /// <summary>
    /// This class is a Wrapper of Revit Level
    /// </summary>
    public class LevelWrapper
    {
        public static readonly ILog Log = log4net.LogManager.GetLogger(typeof(LevelWrapper));

        /// <summary>
        /// constructor of class LevelWrapper
        /// </summary>
        /// <param name="level">The Revit Level associate with this class</param>
        public LevelWrapper(Level level)
        {
            m_level = level;
        }

        /// <summary>
        /// This property hide detail that is Revit API FindAssociatedPlanViewId()
        /// </summary>
        public ElementId AssociatedPlanViewId
        {
            get
            {
                if (m_level == null)
                    return ElementId.InvalidElementId;
                return m_level.FindAssociatedPlanViewId();
            }
        }

        /// <summary>
        /// The level, pure Revit object
        /// </summary>
        private Level m_level;
    }
}
