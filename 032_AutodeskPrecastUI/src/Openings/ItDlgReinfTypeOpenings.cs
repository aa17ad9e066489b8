using System;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

using Jalranix.ZALRERIO;
using Jalranix.ZALRERIO.Reinforcement;
using Autodesk.Precast.UI.Resources;
using JalranixLocalisation;

namespace Autodesk.Precast.UI.Openings
{
    /// <summary>
    /// Class defining the dialog box for defining Reinforcement on a wall or slab corner openings
    /// </summary>
    public partial class ItDlgReinfTypeOpenings : Form
    {
        private readonly CultureInfo mOrigCulture;
        private readonly CultureInfo mOrigUICulture;
        public Document Doc { get; set; }
        private ItReinfTypeWallOpening reinfTypeOpening;

        /// <summary>
        /// Constructor for the form
        /// </summary>
        public ItDlgReinfTypeOpenings()
        {
            // The thread culture is saved before it is changed so FormClosed can put it back;
            // otherwise the add-in locale would stay on the host's thread after the dialog closes.
            mOrigCulture = Thread.CurrentThread.CurrentCulture;
            mOrigUICulture = Thread.CurrentThread.CurrentUICulture;

            // The culture is set before InitializeComponent so the designer resources and
            // localised texts load in the add-in's locale.
            CultureInfo culture = new CultureInfo(ItGlobals.getLocal());
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
            InitializeComponent();

            Localisation.Localise(this);

            RegisterValidatingEvents();
        }

        /// <summary>
        /// Constructor with Wall Opening reinforcement init parameters
        /// </summary>
        /// <param name="reinfTypeOpening">Reinforcement for the wall or slab corner openings</param>
        public ItDlgReinfTypeOpenings(ItReinfTypeWallOpening reinfTypeOpening)
            : this()
        {
            this.reinfTypeOpening = reinfTypeOpening;
            // Each control must get its model object before its Load runs, because loadImpl fills
            // the fields from that object and does nothing while it is null.
            this.itUserControlOpeningIronsParallelIrons.init(this.reinfTypeOpening.parallelEdgeIrons);
            this.itUserControlOpeningIronsSlantedIrons.init(this.reinfTypeOpening.diagonalEdgeIrons);
            this.Doc = reinfTypeOpening.doc;

            RegisterValidatingEvents();
        }

        private void RegisterValidatingEvents()
        {
            this.itUserControlOpeningIronsParallelIrons.ValidatedEventHandler += new EventHandler(userControl_Validated);      
            this.itUserControlOpeningIronsSlantedIrons.ValidatedEventHandler += new EventHandler(userControl_Validated);
        }

        /// <summary>
        /// do actions when pressing the OK button
        /// </summary>
        /// <param name="sender">object that sends the event</param>
        /// <param name="e">General data about the event</param>
        private void cmdOk_Click(object sender, EventArgs e)
        {
            // Only OK writes the edited values back into the model objects. Cancel leaves them as
            // they were.
            this.itUserControlOpeningIronsParallelIrons.btnOk_Click();
            this.itUserControlOpeningIronsSlantedIrons.btnOk_Click();

            DialogResult = DialogResult.OK;
            this.Close();

        }

        /// <summary>
        /// do actions when pressing the cancel button
        /// </summary>
        /// <param name="sender">object that sends the event</param>
        /// <param name="e">General data about the event</param>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// do actions to close the form
        /// </summary>
        /// <param name="sender">object that sends the event</param>
        /// <param name="e">General data about the event</param>
        private void ItDlgReinfTypeOpenings_FormClosed(object sender, FormClosedEventArgs e)
        {
            // This runs however the form closes, by OK, Cancel, Escape or the close box, so the
            // thread culture is always restored.
            Thread.CurrentThread.CurrentCulture = mOrigCulture;
            Thread.CurrentThread.CurrentUICulture = mOrigUICulture;
        }

        public void userControl_Validated(object sender, EventArgs args)
        {
            // Either control finishing validation makes the OK button's enabled state be worked
            // out again.
            Config.ValidatableUserControl.ToggleControlEnableState(this, this.cmdOk);
        }
    }
}
