using System.Windows.Forms;
using Jalranix.ZALRERIO;
using Autodesk.Precast.UI.Config;
using Utility = Autodesk.Precast.UI.General;
using JalranixLocalisation;
using MivoVel;

namespace Autodesk.Precast.UI.CNC
{
    public partial class CNCSettingsForm : Form
    {
    }
}
