/*
 * Slab-type picker: after localising the control, the constructor fills the combo box from one of
 * two slab-type enumerations, chosen by whether the Girder product is valid, and each selection
 * change raises SpliTypeModified.
 */
using System;
using Jalranix;
using System.Windows.Forms;

namespace Autodesk.Precast.UI.Slab
{
    public partial class UserControlSplitType : UserControl
    {
        public UserControlSplitType()
        {
            InitializeComponent();

            JalranixLocalisation.Localisation.Localise(this);
            if (Jalranix.ZALRERIO.DbgModesContainer.ValidElement(Jalranix.ZALRERIO.ProductType.Girder))
                JalranixLocalisation.ListItemHelper<Jalranix.ZALRERIO.ComboEnumeration.SlabTypes>.setItems(ref cboSlabType);
            else
                JalranixLocalisation.ListItemHelper<Jalranix.ZALRERIO.ComboEnumeration.SlabTypesNoGirder>.setItems(ref cboSlabType);
        }

        public event System.EventHandler SpliTypeModified;
          
        #region Properties
        public int IndexSelected
        {
            get { return cboSlabType.SelectedIndex; }
            // The value wraps by the item count, so with three items a value of 4 selects index 1.
            set { cboSlabType.SelectedIndex = value % cboSlabType.Items.Count; }
        }
        #endregion

        private void cboSlabType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The sender passed is a fresh object rather than this control.
            if (SpliTypeModified != null)
                SpliTypeModified(new object(), new EventArgs());
            
        }
    }
}
