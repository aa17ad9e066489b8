using Jalranix.ZALRERIO.Reinforcement;

namespace Autodesk.Precast.UI.Openings
{
    /// <summary>Edits a door reinforcement type: its edge bars, as the opening dialog does for windows.</summary>
    public class ItDlgReinfTypeDoor : ItDlgReinfTypeOpenings
    {
        public ItDlgReinfTypeDoor(ItReinfTypeDoor reinfTypeDoor)
            : base(reinfTypeDoor)
        {
        }
    }
}
