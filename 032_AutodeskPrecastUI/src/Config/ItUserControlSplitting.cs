/*
 * Moves seven splitting limits between text box controls and either a configuration node or a wall
 * project data object. The limits are minimum and maximum wall length and height, maximum weight,
 * and gap height and width. Both load overloads fill the controls and then register the validity
 * checks. btnOk_Click writes back only to the configuration node, storing each value as a
 * configuration string. A configuration key that is missing is skipped in both directions, so its
 * control keeps its previous value.
 */
using System.Windows.Forms;
using Jalranix;
using Jalranix.ZALRERIO;
using Jalranix.ZALRERIO.Config;
using Jalranix.ZALRERIO.ProjectData;
using JalranixLocalisation;
using Autodesk.Precast.UI.General;
using Autodesk.Revit.DB;

namespace Autodesk.Precast.UI.Config
{
    public partial class ItUserControlSplitting : ValidatableUserControl
    {
        public ItUserControlSplitting()
        {
            InitializeComponent();
            Localisation.Localise(this);
            RegisterValidatingEvent();
        }

        /// <summary>
        /// Reads each limit from its named child node and converts the stored string with
        /// asDoubleCfg. A missing child leaves the matching control unchanged.
        /// </summary>
        public void load(Document doc, ItCfgNode nodeSplitting)
        {
            if (nodeSplitting == null) return;

            ItCfgNode node = nodeSplitting["MinWallLength"];
            if (node != null) itUserControlMinWallLength.DoubleValue = node.value.asDoubleCfg();
            node = nodeSplitting["MaxWallLength"];
            if (node != null) itUserControlMaxWallLength.DoubleValue = node.value.asDoubleCfg();
            node = nodeSplitting["MinWallHeight"];
            if (node != null) itUserControlMinWallHeight.DoubleValue = node.value.asDoubleCfg();
            node = nodeSplitting["MaxWallHeight"];
            if (node != null) itUserControlMaxWallHeight.DoubleValue = node.value.asDoubleCfg();
            node = nodeSplitting["MaxWeight"];
            if (node != null) itUserControlMaxWeight.DoubleValue = node.value.asDoubleCfg();
            node = nodeSplitting["GapHeight"];
            if (node != null) itUserControlGapHeight.DoubleValue = node.value.asDoubleCfg();
            node = nodeSplitting["GapWidth"];
            if (node != null) itUserControlGapWidth.DoubleValue = node.value.asDoubleCfg();

            // Validity checks are attached after the values are set, in both load overloads.
            setValidityChecks();
        }

        /// <summary>
        /// Unlike the configuration overload, there is no null check, so projDat must be non-null.
        /// gapAtHeight feeds the gap height control and gapAtWide the gap width control.
        /// </summary>
        public void load(Document doc, ItProjDataWall projDat)
        {
            itUserControlMinWallLength.DoubleValue = projDat.minWallLength;
            itUserControlMaxWallLength.DoubleValue = projDat.maxWallLength;
            itUserControlMinWallHeight.DoubleValue = projDat.minWallHeight;
            itUserControlMaxWallHeight.DoubleValue = projDat.maxWallHeight;
            itUserControlMaxWeight.DoubleValue = projDat.maxWeight;
            itUserControlGapHeight.DoubleValue = projDat.gapAtHeight;
            itUserControlGapWidth.DoubleValue = projDat.gapAtWide;

            setValidityChecks();
        }

        /// <summary>
        /// The five limits must be strictly greater than zero, while the two gaps may be zero. For
        /// example, a maximum weight of 0 fails but a gap width of 0 passes.
        /// </summary>
        private void setValidityChecks()
        {
            itUserControlMinWallLength.addDoubleValidityCheck(ItExtensions.Gt
                , 0, UiValidator.msgMustBeGreaterThan);
            itUserControlMaxWallLength.addDoubleValidityCheck(ItExtensions.Gt
                , 0, UiValidator.msgMustBeGreaterThan);
            itUserControlMinWallHeight.addDoubleValidityCheck(ItExtensions.Gt
                , 0, UiValidator.msgMustBeGreaterThan);
            itUserControlMaxWallHeight.addDoubleValidityCheck(ItExtensions.Gt
                , 0, UiValidator.msgMustBeGreaterThan);
            itUserControlMaxWeight.addDoubleValidityCheck(ItExtensions.Gt
                , 0, UiValidator.msgMustBeGreaterThan);

            itUserControlGapHeight.addDoubleValidityCheck(ItExtensions.Ge
                , 0, UiValidator.msgMustBeGreaterThenOrEqual);
            itUserControlGapWidth.addDoubleValidityCheck(ItExtensions.Ge
                , 0, UiValidator.msgMustBeGreaterThenOrEqual);
        }

        /// <summary>
        /// Mirrors the configuration load with the same keys, converting through toStringCfg so a
        /// later load can read the values back with asDoubleCfg. No validity check runs here.
        /// </summary>
        public void btnOk_Click(Document doc, ItCfgNode nodeSplitting)
        {
            // A null section returns without writing anything.
            if (nodeSplitting == null) return;

            ItCfgNode node = nodeSplitting["MinWallLength"];
            if (node != null) node.value = itUserControlMinWallLength.DoubleValue.toStringCfg();
            node = nodeSplitting["MaxWallLength"];
            if (node != null) node.value = itUserControlMaxWallLength.DoubleValue.toStringCfg();
            node = nodeSplitting["MinWallHeight"];
            if (node != null) node.value = itUserControlMinWallHeight.DoubleValue.toStringCfg();
            node = nodeSplitting["MaxWallHeight"];
            if (node != null) node.value = itUserControlMaxWallHeight.DoubleValue.toStringCfg();
            node = nodeSplitting["MaxWeight"];
            if (node != null) node.value = itUserControlMaxWeight.DoubleValue.toStringCfg();
            node = nodeSplitting["GapHeight"];
            if (node != null) node.value = itUserControlGapHeight.DoubleValue.toStringCfg();
            node = nodeSplitting["GapWidth"];
            if (node != null) node.value = itUserControlGapWidth.DoubleValue.toStringCfg();
        }
    }
}
