/*
 * Binds one mesh reinforcement layer to this control's inputs: load copies the layer's position,
 * shell location, fabric type and five offsets into the combos and value boxes, and btnOk_Click
 * copies the edited values back into the same layer object. The two methods share reinfLayer and
 * controlLoaded, so load must be called with a non-null layer before btnOk_Click has any effect.
 * The position choices and their mapping depend on whether the layer is an ItReinfLayerMeshSlab
 * (Top and Bottom) or any other mesh layer, which is treated as a wall (Centre, External and
 * Internal).
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB.Structure;
using Jalranix.ZALRERIO;

namespace Autodesk.Precast.UI.Config {
    public partial class ItUserControlFabricLayer : ValidatableUserControl {
        #region Constants
        const string _Layer = "Layer ";
        #endregion

        #region Data Members
        public Jalranix.ZALRERIO.Reinforcement.ItReinfLayerMesh reinfLayer { get; set; }
        /// <summary>
        /// Set to true only by load with a non-null layer; while it is false, btnOk_Click returns
        /// without touching reinfLayer.
        /// </summary>
        public bool controlLoaded { get; set; }
        #endregion

        #region Constructor
        public ItUserControlFabricLayer() {
            controlLoaded = false;
            // Localise and RegisterValidatingEvent come after InitializeComponent, so the child
            // controls they act on already exist.
            InitializeComponent();
            JalranixLocalisation.Localisation.Localise(this);
            RegisterValidatingEvent();
        }
        #endregion

        #region Methods
        #region Interface Methods
        /// <summary>
        /// Loads the specified reinf layer mesh.
        /// </summary>
        /// <param name="reinfLayerMesh">The reinf layer mesh.</param>
        public void load(Jalranix.ZALRERIO.Reinforcement.ItReinfLayerMesh reinfLayerMesh) {
            reinfLayer = reinfLayerMesh;
            // A null layer clears controlLoaded and returns.
            if (reinfLayer == null) {
                controlLoaded = false;
                return;
            }

            controlLoaded = true;

            var doc = reinfLayer.doc;
            // The numeric value of the position is used both for the range checks below and, for
            // walls, as the combo index itself.
            int position = (int) reinfLayer.posReinfLayer;

            //
            //  Position - Options depend on Wall or Slab
            //
            System.Windows.Forms.ComboBox cbo = cboPosition;
            var elementType = Jalranix.ZALRERIO.ElementType.Wall;
            if (reinfLayerMesh is Jalranix.ZALRERIO.Reinforcement.ItReinfLayerMeshSlab) { // Slab
                elementType = Jalranix.ZALRERIO.ElementType.Slab;
                JalranixLocalisation.ListItemHelper<Jalranix.ZALRERIO.ComboEnumeration.RebarSlabPosition>.setItems(ref cbo);
                // Slab positions must have numeric values above 2, so a slab layer holding a wall
                // position (value 0 to 2) is rejected here before any index is chosen.
                if (position <= 2) throw new System.InvalidOperationException();
            } else { // Wall
                JalranixLocalisation.ListItemHelper<Jalranix.ZALRERIO.ComboEnumeration.RebarWallPosition>.setItems(ref cbo);
                // The reverse check for walls: a wall layer holding a slab position such as Top is
                // rejected.
                if (position > 2) throw new System.InvalidOperationException();
            }
            int index = 0;
            switch (reinfLayer.posReinfLayer) {
                //  Wall
                case Jalranix.ZALRERIO.Reinforcement.PosReinfLayer.Centre:
                case Jalranix.ZALRERIO.Reinforcement.PosReinfLayer.External:
                case Jalranix.ZALRERIO.Reinforcement.PosReinfLayer.Internal:
                // Wall positions use their enum value directly as the index, so the order of the
                // RebarWallPosition items set above must match the numeric order of these three
                // positions.
                index = position;
                    break;
                // Slab
                case Jalranix.ZALRERIO.Reinforcement.PosReinfLayer.Top:
                    // Slab positions do not start at zero, so they are mapped explicitly: Top to
                    // item 0 and Bottom to item 1.
                    index = 0;
                    break;
                case Jalranix.ZALRERIO.Reinforcement.PosReinfLayer.Bottom:
                    index = 1;
                    break;
                default:
                    throw new NotImplementedException();
            }
            cboPosition.SelectedIndex = index;

            //
            //  Populate position of the fabrics layer
            //
            System.Windows.Forms.ComboBox comboBox = cboShell;
            // true asks for the wall variant of the shell choices, false for the slab variant.
            reinfLayer.PopulatePosLayerCombo(elementType == Jalranix.ZALRERIO.ElementType.Wall ? true : false, ref comboBox);

            //
            //  Get all the fabric types
            //
            cboFabricType.Items.Clear();
            // index1 counts only types with a non-empty name, so it stays equal to the combo item
            // index; with types "", "A" and "B" and meshType "B", the items are A and B and
            // selectedIndex becomes 1.
            int index1 = -1;
            int selectedIndex = -1;
            System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.Structure.FabricSheetType> types = reinfLayer.doc.getFabricSheetTypes();
            foreach (Autodesk.Revit.DB.Structure.FabricSheetType type in types) {
                if (type.Name.Length > 0) {
                    ++index1;
                    cboFabricType.Items.Add(type.Name);
                    if (type.Name == reinfLayer.meshType) {
                        selectedIndex = index1;
                    }
                }
            }
            // If no listed name equals meshType, selectedIndex stays -1 and the combo is reset
            // through resetComboIndex instead of being given an out-of-range index.
            if (selectedIndex >= 0) {
                cboFabricType.SelectedIndex = selectedIndex;
            } else {
                System.Windows.Forms.ComboBox box = cboFabricType;
                Jalranix.ZALRERIO.ControlHelper.resetComboIndex(ref box);
            }

            //
            //  Get offset values
            //
            itUserControlStart.DoubleValue = reinfLayer.offset[Jalranix.ZALRERIO.Reinforcement.OffsetArea.Start];
            itUserControlEnd.DoubleValue = reinfLayer.offset[Jalranix.ZALRERIO.Reinforcement.OffsetArea.End];
            itUserControlBottom.DoubleValue = reinfLayer.offset[Jalranix.ZALRERIO.Reinforcement.OffsetArea.Bottom];
            itUserControlTop.DoubleValue = reinfLayer.offset[Jalranix.ZALRERIO.Reinforcement.OffsetArea.Top];
            // The five offsets are read by OffsetArea key; btnOk_Click writes back to the same
            // five keys. The Sideways box then gets a check that its value is greater than or
            // equal to zero converted from metres to feet.
            itUserControlSideways.DoubleValue = reinfLayer.offset[Jalranix.ZALRERIO.Reinforcement.OffsetArea.Sideways];
            //  ... horizontal offset of mesh must be positive
            itUserControlSideways.addDoubleValidityCheck(Jalranix.ZALRERIO.ItExtensions.Ge, Jalranix.ZALRERIO.ItExtensions.MeterToFeet(0), UiValidator.msgMustBeGreaterThenOrEqual);
        }

        /// <summary>
        /// Button Ok Click
        /// </summary>
        public void btnOk_Click() {
            // Without a loaded layer there is nothing to write to.
            if (!controlLoaded) return;
            var doc = reinfLayer.doc;
            //
            //  Position Type
            //
            Jalranix.ZALRERIO.Reinforcement.PosReinfLayer pos = Jalranix.ZALRERIO.Reinforcement.PosReinfLayer.Centre;
            if (reinfLayer is Jalranix.ZALRERIO.Reinforcement.ItReinfLayerMeshSlab) { // Slab
                // Reverses the mapping done in load: the selected item is turned back into its
                // RebarSlabPosition value, and any value other than Top or Bottom throws.
                switch (JalranixLocalisation.ListItemHelper<Jalranix.ZALRERIO.ComboEnumeration.RebarSlabPosition>.getValue(cboPosition.SelectedItem)) {
                    case Jalranix.ZALRERIO.ComboEnumeration.RebarSlabPosition.Top:
                        pos = Jalranix.ZALRERIO.Reinforcement.PosReinfLayer.Top;
                        break;
                    case Jalranix.ZALRERIO.ComboEnumeration.RebarSlabPosition.Bottom:
                        pos = Jalranix.ZALRERIO.Reinforcement.PosReinfLayer.Bottom;
                        break;
                    default:
                        throw new System.InvalidOperationException();
                }
            } else { // Wall
                // Same reverse mapping for walls, limited to Centre, External and Internal.
                switch (JalranixLocalisation.ListItemHelper<Jalranix.ZALRERIO.ComboEnumeration.RebarWallPosition>.getValue(cboPosition.SelectedItem)) {
                    case Jalranix.ZALRERIO.ComboEnumeration.RebarWallPosition.Centre:
                        pos = Jalranix.ZALRERIO.Reinforcement.PosReinfLayer.Centre;
                        break;
                    case Jalranix.ZALRERIO.ComboEnumeration.RebarWallPosition.External:
                        pos = Jalranix.ZALRERIO.Reinforcement.PosReinfLayer.External;
                        break;
                    case Jalranix.ZALRERIO.ComboEnumeration.RebarWallPosition.Internal:
                        pos = Jalranix.ZALRERIO.Reinforcement.PosReinfLayer.Internal;
                        break;
                    default:
                        throw new System.InvalidOperationException();
                }
            }
            // Assigned only after the switch has succeeded, so an unmapped selection throws before
            // any field of reinfLayer changes. Next, the shell location falls back to Centre when
            // cboShell has no selected value, and the fabric type is taken from the combo's text,
            // which can be empty when nothing is selected.
            reinfLayer.posReinfLayer = pos;

            //
            //  Position of mesh and bar in wall and slab
            //
            reinfLayer.locationOfReinfLayer = Jalranix.ZALRERIO.ItExtensions.isNull(cboShell.SelectedValue) ? Jalranix.ZALRERIO.Reinforcement.LocationReinfLayer.Centre : (Jalranix.ZALRERIO.Reinforcement.LocationReinfLayer) cboShell.SelectedValue;

            //
            //  Mesh type
            //
            reinfLayer.meshType = cboFabricType.Text;

            //
            //  Set offset
            //
            reinfLayer.offset[Jalranix.ZALRERIO.Reinforcement.OffsetArea.Start] = itUserControlStart.DoubleValue;
            // Each offset is taken from the DoubleValue of its box, with no conversion applied
            // here.
            reinfLayer.offset[Jalranix.ZALRERIO.Reinforcement.OffsetArea.End] = itUserControlEnd.DoubleValue;
            reinfLayer.offset[Jalranix.ZALRERIO.Reinforcement.OffsetArea.Bottom] = itUserControlBottom.DoubleValue;
            reinfLayer.offset[Jalranix.ZALRERIO.Reinforcement.OffsetArea.Top] = itUserControlTop.DoubleValue;
            reinfLayer.offset[Jalranix.ZALRERIO.Reinforcement.OffsetArea.Sideways] = itUserControlSideways.DoubleValue;
        }
        #endregion
        #endregion
    }
}
