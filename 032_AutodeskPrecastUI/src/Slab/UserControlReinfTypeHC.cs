using System;
using System.Windows.Forms;


namespace Autodesk.Precast.UI.Slab
{
    public partial class UserControlReinfTypeHC : UserControl
    {
        //********************************************
        //public methods

        public UserControlReinfTypeHC()
        {
            InitializeComponent();
            JalranixLocalisation.Localisation.Localise(this);
        }
        #region Control handlers

        /// <summary>
        /// WinForms raises SelectedIndexChanged for code-driven changes too, so setting
        /// SelectedIndexHCType or SelectedItemHCType also fires HCTypeModified.
        /// </summary>
        private void cboHCType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (HCTypeModified != null)
            {
                // The sender is a new object rather than this control, so subscribers cannot
                // identify the source through sender.
                HCTypeModified(new object(), new EventArgs());
            }
        }

        private void cboStrandsType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (StrandsTypeModified != null)
            {
                StrandsTypeModified(new object(), new EventArgs());
            }
        }

        #endregion

        #region Public Part
        public void clearHCType()
        {
            cboHCType.Items.Clear();
        }

        public void clearStrandsType()
        {
            cboStrandsType.Items.Clear();
        }

        public void AddItemToHCType(string item)
        {
            cboHCType.Items.Add(item);
        }

        public void AddItemToStrandsType(string item)
        {
            cboStrandsType.Items.Add(item);
        }

        public void AddRangeToHCType(object[] items)
        {
            cboHCType.Items.AddRange(items);
        }

        public void AddRangeToStrandsType(object[] items)
        {
            cboStrandsType.Items.AddRange(items);
        }

        /// <summary>
        /// Setting null clears the selection. A value not in the list leaves the selection
        /// unchanged.
        /// </summary>
        public object SelectedItemHCType
        {
            set
            {
                cboHCType.SelectedItem = value;
            }
            get
            {
                return cboHCType.SelectedItem;
            }
        }

        public object SelectedItemStrandsType
        {
            set
            {
                cboStrandsType.SelectedItem = value;
            }
            get
            {
                return cboStrandsType.SelectedItem;
            }
        }

        /// <summary>
        /// The hollow-core combo starts disabled in the designer and stays so until this is set to
        /// true.
        /// </summary>
        public bool EnableHCType
        {
            get
            {
                return cboHCType.Enabled;
            }

            set
            {
                cboHCType.Enabled = value;
            }
        }

        public bool EnableStrandsType
        {
            get
            {
                return cboStrandsType.Enabled;
            }

            set
            {
                cboStrandsType.Enabled = value;
            }
        }

        /// <summary>
        /// Gets and sets a new index to the HC Slab combobox and returns the index selected. 
        /// The selected index can be -1 (if none has been selected)
        /// </summary>
        public int SelectedIndexHCType
        {
            get
            {
                return cboHCType.SelectedIndex;
            }

            // Accepts -1 to clear the selection. Any other index outside the item range throws
            // ArgumentOutOfRangeException.
            set
            {
                cboHCType.SelectedIndex = value;
            }
        }

        /// <summary>
        /// Gets and sets a new index to the Strands combobox and returns the index selected. 
        /// The selected index can be -1 (if none has been selected)
        /// </summary>
        public int SelectedIndexStrandsType
        {
            get
            {
                return cboStrandsType.SelectedIndex;
            }

            // Accepts -1 to clear the selection. Any other index outside the item range throws
            // ArgumentOutOfRangeException.
            set
            {
                cboStrandsType.SelectedIndex = value;
            }
        }

        /// <summary>
        /// EventHandler when Hollow Core Type is changed
        /// </summary>
        public event EventHandler HCTypeModified;

        /// <summary>
        /// EventHandler when Strands Type is changed
        /// </summary>
        public event EventHandler StrandsTypeModified;

        #endregion
    }
}
