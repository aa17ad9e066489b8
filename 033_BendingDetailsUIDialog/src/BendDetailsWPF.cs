/*
 * Builds and runs the WPF options dialog for a Bending Detail schedule field's custom properties,
 * parented to the Revit main window. The constructor loads an incoming
 * BendingDetailCustomFieldProperties into four groups of controls: representation, segment
 * lengths, angles and bend diameters. Combo boxes hold localized resource strings, and saving maps
 * each selected string back to an enum. Dimension and line styles are listed by name and resolved
 * back to element ids by name. OK, or Return while no validation errors are counted, builds a new
 * properties object into a static field that callers read through getEditedProperties. Choosing
 * display by parameter name hides some controls and shifts the layout up.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using ReinforcementUtilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interop;
using BendingDetailsUI.Properties;
using BendingDetails;
using Visibility = System.Windows.Visibility;

namespace BendingDetailsUI.Dialog
{
    /// <summary>
    /// Interaction logic for BendingDetailOptions.xaml
    /// </summary>
    public partial class BendDetailsWPF : SettingsDialog
    {
        /// <summary>
        /// Static, so every instance of the dialog shares it. Only saveProperties assigns it, so
        /// after Cancel or Escape it still holds whatever the last save produced, or null if
        /// nothing was ever saved.
        /// </summary>
        public static BendingDetailCustomFieldProperties m_editedProperties;
        /// <summary>
        /// Revit document that supplies units, line style categories and dimension types, both when
        /// filling the controls and when resolving names back to ids on save.
        /// </summary>
        Document m_doc;
        /// <summary>
        /// Count of binding validation errors currently shown. Validation_Error raises and lowers
        /// it, and OK and Return act only while it is zero.
        /// </summary>
        int m_errors = 0;
        /// <summary>
        /// Validation object bound as the grid's DataContext; it is built from the two offset text
        /// boxes, so it must be created after they are filled.
        /// </summary>
        OffsetValidationClass m_offsetValid;

        /// <summary>
        /// True only while the constructor fills the controls;
        /// adjustControlsPropertiesBasedOnParamsRepresentation reads it so the layout is not grown
        /// during that phase.
        /// </summary>
        bool m_isInitializingControls;

        /// <summary>
        /// The incoming properties are only read to set the controls; edits are returned later
        /// through getEditedProperties as a separate object.
        /// </summary>
        public BendDetailsWPF(BendingDetailCustomFieldProperties properties, Document document)
        {
            InitializeComponent();

            this.m_doc = document;
            // A UIApplication is made from the document's application only to get the Revit main
            // window handle, which is passed to SetParent.
            UIApplication uiApplication = new UIApplication(this.m_doc.Application);
            this.SetParent(uiApplication.MainWindowHandle);

            // The flag is raised before any control is filled, so that selection changes made by
            // the init methods do not add margin or height. The parameters representation combo is
            // filled first, in initRepresentationProperties, because the angular and radial init
            // methods call areParamsShownByValue, which reads its selected item.
            m_isInitializingControls = true;
            this.initRepresentationProperties(properties);
            this.initSegLengthDimProperties(properties);
            this.initAngularDimProperties(properties);
            this.initRadialDiameterDimProperties(properties);
            m_isInitializingControls = false;

            // The validator takes the offset texts after the init methods have formatted them, so
            // its starting state matches what the boxes show.
            this.m_offsetValid = new OffsetValidationClass(m_doc, textBoxDimOffset.Text, textBoxAngularDimOffset.Text);
            this.grid_BendingDetailOption.DataContext = this.m_offsetValid;

            // Esc and Return are intercepted for the whole window. Return saves and closes only
            // while m_errors is zero, matching the enabled state of OK.
            this.PreviewKeyDown += new KeyEventHandler(this.HandleEsc);
        }

        /// <summary>
        /// Returns the shared static result. It is null, or a result from an earlier dialog, until
        /// OK or Return runs saveProperties.
        /// </summary>
        public BendingDetailCustomFieldProperties getEditedProperties()
        {
            return m_editedProperties;
        }

        /// <summary>
        /// Fills the line style, parameters, segment, 3D shape and varying-dimension combos. Each
        /// list's position order is the same order that saveProperties maps back to enums.
        /// </summary>
        private void initRepresentationProperties(BendingDetailCustomFieldProperties properties)
        {
            this.fillComboWithLineTypes(properties, this.m_doc);

            // Index 0 must be the by-value entry, because areParamsShownByValue compares the
            // selection with Items[0].
            this.comboBoxParametersRepresetation.Items.Add(Properties.Resources.string_paramters_values);
            this.comboBoxParametersRepresetation.Items.Add(Properties.Resources.string_parameters_name);
            // Any option other than ByValue selects the by-name entry, index 1.
            if (properties.ParametersDisplayOption == BendingDetailDisplayParametersOptions.ByValue)
            {
                this.comboBoxParametersRepresetation.SelectedIndex = 0;
            }
            else
            {
                this.comboBoxParametersRepresetation.SelectedIndex = 1;
            }

            // Three entries: 0 Standard, 1 Unfolded, 2 Offset. Any representation that is neither
            // Standard nor Unfolded falls to index 2.
            this.comboBoxSegmentRepresentaiton.Items.Add(Properties.Resources.StringRepresentationStandard);
            this.comboBoxSegmentRepresentaiton.Items.Add(Properties.Resources.StringRepresentationUnfold);
            this.comboBoxSegmentRepresentaiton.Items.Add(Properties.Resources.StringRepresentationOffset);
            if (properties.SegmentsRepresentation == BendingDetailSegmentsRepresentation.Standard)
            {
                this.comboBoxSegmentRepresentaiton.SelectedIndex = 0;
            }
            else if (properties.SegmentsRepresentation == BendingDetailSegmentsRepresentation.Unfolded)
            {
                this.comboBoxSegmentRepresentaiton.SelectedIndex = 1;
            }
            else
            {
                this.comboBoxSegmentRepresentaiton.SelectedIndex = 2;
            }

            // Isometric is 0 and every other 3D option is 1, which saveProperties reads back as
            // Plan.
            this.comboBox3dShapesRepresentation.Items.Add(Properties.Resources.string_3dbars_isometric);
            this.comboBox3dShapesRepresentation.Items.Add(Properties.Resources.string_3dbars_plan);
            if (properties.RepresentaionOf3DShapes == BendingDetailFor3DShapesOptions.Isometric)
            {
                this.comboBox3dShapesRepresentation.SelectedIndex = 0;
            }
            else
            {
                this.comboBox3dShapesRepresentation.SelectedIndex = 1;
            }

            // IndicatorText selects 0. Any other option selects 1, which saveProperties reads back
            // as MinAndMaxValues.
            this.comboBoxVaryingRebarDimension.Items.Add(Properties.Resources.string_multiple_values_indication);
            this.comboBoxVaryingRebarDimension.Items.Add(Properties.Resources.string_calculate_min_max);
            if (properties.MultipleValuesIndicatorOption == BendingDetailCustomFieldMultipleValuesIndicatorOptions.IndicatorText)
            {
                this.comboBoxVaryingRebarDimension.SelectedIndex = 0;
            }
            else
            {
                this.comboBoxVaryingRebarDimension.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Loads the segment length group and enables its controls only when segment length
        /// dimensions are turned on, the same rule checkBoxLengths_CheckedChanged applies later.
        /// </summary>
        private void initSegLengthDimProperties(BendingDetailCustomFieldProperties properties)
        {
            // Fills comboBoxLinearDimStyle and preselects the style whose id the properties hold.
            this.fillComboWithDimensionTypes(DimensionStyleType.Linear, properties.SegmentLengthDimensionTypeId);

            Boolean segmentDimEnabled = properties.SegmentLengthDimensionsEnabled;
            this.checkBoxLengths.IsChecked = segmentDimEnabled;

            this.labelLinearDimStyle.IsEnabled = segmentDimEnabled;
            this.comboBoxLinearDimStyle.IsEnabled = segmentDimEnabled;
            this.labelShowLengthsAs.IsEnabled = segmentDimEnabled;
            this.comboBoxShowLengthsAs.IsEnabled = segmentDimEnabled;

            this.comboBoxShowLengthsAs.Items.Add(Properties.Resources.string_text);
            this.comboBoxShowLengthsAs.Items.Add(Properties.Resources.string_dimension);
            // In this combo the order is reversed from the enum check: 0 is text and 1 is
            // dimension, so UseDimensioning selects 1 and any other option selects 0.
            if (properties.SegmentLengthsDisplayOption == BendingDetailSegmentLengthsDisplayOptions.UseDimensioning)
            {
                this.comboBoxShowLengthsAs.SelectedIndex = 1;
            }
            else
            {
                this.comboBoxShowLengthsAs.SelectedIndex = 0;
            }

            this.labelShowArcLengthsAs.IsEnabled = segmentDimEnabled;
            this.comboBoxShowArcLengthsAs.IsEnabled = segmentDimEnabled;
            this.comboBoxShowArcLengthsAs.Items.Add(Properties.Resources.string_text);
            this.comboBoxShowArcLengthsAs.Items.Add(Properties.Resources.string_dimension);
            // Arc lengths use the same two entries and mapping as straight lengths but are stored
            // in a separate property.
            if (properties.SegmentLengthsForArcsDisplayOption == BendingDetailSegmentLengthsDisplayOptions.UseDimensioning)
            {
                this.comboBoxShowArcLengthsAs.SelectedIndex = 1;
            }
            else
            {
                this.comboBoxShowArcLengthsAs.SelectedIndex = 0;
            }

            this.labelDimOffset.IsEnabled = segmentDimEnabled;
            this.textBoxDimOffset.IsEnabled = segmentDimEnabled;
            // Turns the stored offset, a length in Revit internal units, into a string in the
            // document's length display units. The last argument asks for display formatting, not
            // editing formatting.
            this.textBoxDimOffset.Text = UnitFormatUtils.Format(m_doc.GetUnits(), SpecTypeId.Length, properties.SegmentLengthDimensionsOffset, false);
            this.labelDimensionTextPosition.IsEnabled = segmentDimEnabled;
            this.comboBoxDimensionTextPosition.IsEnabled = segmentDimEnabled;
            this.comboBoxDimensionTextPosition.Items.Add(Properties.Resources.String_Dim_Text_Pos_Outside);
            this.comboBoxDimensionTextPosition.Items.Add(Properties.Resources.String_Dim_Text_Pos_Default);
            // The Outside resource string stands for BelowDimensionLine, and the default entry for
            // any other position. saveProperties reads it back as MiddleDimensionLine.
            if (properties.SegmentLengthDimensionTextPosition == BendingDetailDimensionTextPosition.BelowDimensionLine)
            {
                this.comboBoxDimensionTextPosition.SelectedIndex = 0;
            }
            else
            {
                this.comboBoxDimensionTextPosition.SelectedIndex = 1;
            }
            // The hook and other-dimension check boxes keep their stored checked state even when
            // disabled, so it is saved unchanged if the group is off.
            this.labelSegmentsAlsoShow.IsEnabled = segmentDimEnabled;
            this.checkBoxHookLengths.IsEnabled = segmentDimEnabled;
            this.checkBoxHookLengths.IsChecked = properties.SegmentLengthDimensionsForHooksEnabled;
            this.checkBoxOtherDim.IsEnabled = segmentDimEnabled;
            this.checkBoxOtherDim.IsChecked = properties.OrthogonalAndOverallDimesionsEnabled;
        }

        /// <summary>
        /// Loads the angular group. It also hides the angle controls that apply only when
        /// parameters are shown by value.
        /// </summary>
        private void initAngularDimProperties(BendingDetailCustomFieldProperties properties)
        {
            // Fills comboBoxAngularDimStyle and preselects the stored angular dimension type by
            // name.
            this.fillComboWithDimensionTypes(DimensionStyleType.Angular, properties.AngularDimensionTypeId);

            Boolean angularDimEnabled = properties.AngularDimensionsEnabled;
            this.checkBoxAngles.IsChecked = angularDimEnabled;

            this.labelAngularDimStyle.IsEnabled = angularDimEnabled;
            this.comboBoxAngularDimStyle.IsEnabled = angularDimEnabled;
            this.labelShowForAngles.IsEnabled = angularDimEnabled;
            this.comboBoxShowFor.IsEnabled = angularDimEnabled;

            this.comboBoxShowFor.Items.Add(Properties.Resources.string_angles_dif90degres);
            this.comboBoxShowFor.Items.Add(Properties.Resources.string_all_angles);
            // Only AllAngles selects index 1; any other option selects index 0, the
            // angles-not-90-degrees entry.
            if (properties.AngularDimensionsDisplayOption == BendingDetailAngularDimensionsDisplayOptions.AllAngles)
            {
                this.comboBoxShowFor.SelectedIndex = 1;
            }
            else
            {
                this.comboBoxShowFor.SelectedIndex = 0;
            }

            this.labelAngularDimOffset.IsEnabled = angularDimEnabled;
            this.textBoxAngularDimOffset.IsEnabled = angularDimEnabled;
            // Same unit formatting as the segment offset, so both text boxes parse back the same
            // way in saveProperties.
            this.textBoxAngularDimOffset.Text = UnitFormatUtils.Format(m_doc.GetUnits(), SpecTypeId.Length, properties.AngularDimensionsOffset, false);
            this.labelHookAngles.IsEnabled = angularDimEnabled;
            this.checkBoxHookAngles.IsEnabled = angularDimEnabled;
            this.checkBoxHookAngles.IsChecked = properties.AngularDimensionsForHooksEnabled;
            this.labelAngleMeasurement.IsEnabled = angularDimEnabled;
            this.comboBoxAngleMeasurement.IsEnabled = angularDimEnabled;
            this.comboBoxAngleMeasurement.Items.Add(Properties.Resources.StringAngleMeasurementInside);
            this.comboBoxAngleMeasurement.Items.Add(Properties.Resources.StringAngleMeasurementOutside);
            if (properties.AngularDimensionsMeasurementOptions == BendingDetailAngularDimensionsMeasurementOptions.Inside)
            {
                this.comboBoxAngleMeasurement.SelectedIndex = 0;
            }
            else
            {
                this.comboBoxAngleMeasurement.SelectedIndex = 1;
            }


            // This needs the parameters combo to already have a selection, which
            // initRepresentationProperties set. The by-name choice hides measurement, show-for and
            // hook angle controls.
            Visibility visExpr = this.areParamsShownByValue() ? Visibility.Visible : Visibility.Collapsed;
            this.labelAngleMeasurement.Visibility = visExpr;
            this.comboBoxAngleMeasurement.Visibility = visExpr;
            this.labelShowForAngles.Visibility = visExpr;
            this.comboBoxShowFor.Visibility = visExpr;
            this.labelHookAngles.Visibility = visExpr;
            this.checkBoxHookAngles.Visibility = visExpr;


            // Same Outside/default mapping as the segment text position, stored in
            // AngularDimensionTextPosition.
            this.labelAngleTextPosition.IsEnabled = angularDimEnabled;
            this.comboBoxAngleTextPosition.IsEnabled = angularDimEnabled;
            this.comboBoxAngleTextPosition.Items.Add(Properties.Resources.String_Dim_Text_Pos_Outside);
            this.comboBoxAngleTextPosition.Items.Add(Properties.Resources.String_Dim_Text_Pos_Default);
            if (properties.AngularDimensionTextPosition == BendingDetailDimensionTextPosition.BelowDimensionLine)
            {
                this.comboBoxAngleTextPosition.SelectedIndex = 0;
            }
            else
            {
                this.comboBoxAngleTextPosition.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Loads the bend diameter group. Two style combos are filled, one for radial and one for
        /// diameter, and both are governed by a single enable check box.
        /// </summary>
        private void initRadialDiameterDimProperties(BendingDetailCustomFieldProperties properties)
        {
            // Both fills run even though only one dimension type is chosen through
            // comboBoxDinmensionType, because both ids are saved.
            this.fillComboWithDimensionTypes(DimensionStyleType.Radial, properties.RadialDimensionTypeId);
            this.fillComboWithDimensionTypes(DimensionStyleType.Diameter, properties.DiameterDimensionTypeId);

            Boolean radialdiameterDimEnabled = properties.BendDiameterDimensionsEnabled;
            this.checkBoxDiameterRadius.IsChecked = radialdiameterDimEnabled;

            this.labelDiametreDimStyle.IsEnabled = radialdiameterDimEnabled;
            this.comboBoxDiameterDimStyle.IsEnabled = radialdiameterDimEnabled;
            this.labelRadialDimStyle.IsEnabled = radialdiameterDimEnabled;
            this.comboBoxRadialDimStyle.IsEnabled = radialdiameterDimEnabled;
            this.labelDimType.IsEnabled = radialdiameterDimEnabled;
            this.comboBoxDinmensionType.IsEnabled = radialdiameterDimEnabled;
            this.comboBoxDinmensionType.Items.Add(Properties.Resources.string_radial_dim);
            this.comboBoxDinmensionType.Items.Add(Properties.Resources.string_diameter_dimension);
            // RadialDimension selects 0; any other type selects 1, the diameter entry.
            if (properties.BendDiameterDimensionType == BendingDetailBendDiameterDimensionType.RadialDimension)
            {
                this.comboBoxDinmensionType.SelectedIndex = 0;
            }
            else
            {
                this.comboBoxDinmensionType.SelectedIndex = 1;
            }

            this.checkBoxSegmentBends.IsEnabled = radialdiameterDimEnabled;
            this.checkBoxSegmentBends.IsChecked = properties.BendDiameterDimensionsForSegmentsEnabled;
            this.checkBoxHooksBends.IsEnabled = radialdiameterDimEnabled;
            this.checkBoxHooksBends.IsChecked = properties.BendDiameterDimensionsForHooksEnabled;
            this.labelBendAlsoShow.IsEnabled = radialdiameterDimEnabled;

            // By-name display hides the dimension type choice and the segment and hook bend check
            // boxes, leaving only the two style combos.
            Visibility visExpr = this.areParamsShownByValue() ? Visibility.Visible : Visibility.Collapsed;
            this.labelDimType.Visibility = visExpr;
            this.comboBoxDinmensionType.Visibility = visExpr;
            this.checkBoxSegmentBends.Visibility = visExpr;
            this.checkBoxHooksBends.Visibility = visExpr;
            this.labelBendAlsoShow.Visibility = visExpr;
        }

        /// <summary>
        /// Lists the Lines category and its subcategories by name in sorted order, then selects the
        /// name whose id equals properties.LineStyleId. If neither the parent nor any subcategory
        /// matches, the combo is left without a selection.
        /// </summary>
        private void fillComboWithLineTypes(BendingDetailCustomFieldProperties properties, Document m_doc)
        {
            string currentLineStyle = "";
            List<string> listLineStyles = new List<string>();
            // The parent Lines category itself is offered as a style, beside its subcategories.
            Category bendingDetaiLineStylesCategory = Category.GetCategory(m_doc, BuiltInCategory.OST_Lines);
            listLineStyles.Add(bendingDetaiLineStylesCategory.Name);
            if (properties.LineStyleId == bendingDetaiLineStylesCategory.Id)
            {
                currentLineStyle = bendingDetaiLineStylesCategory.Name;
            }
            // Every subcategory is checked against LineStyleId, so the last match found decides
            // currentLineStyle.
            CategoryNameMapIterator ite = bendingDetaiLineStylesCategory.SubCategories.ForwardIterator();
            while (ite.MoveNext())
            {
                Category cat = ite.Current as Category;
                listLineStyles.Add(cat.Name);
                if (properties.LineStyleId == cat.Id)
                {
                    currentLineStyle = cat.Name;
                }
            }
            // Sorting happens before filling, so the selected index is found by position in the
            // sorted list and not in category order.
            listLineStyles.Sort();

            foreach (string lineStyle in listLineStyles)
            {
                this.comboBoxLineStyle.Items.Add(lineStyle);
                // Each equal name moves the selection to the newest item. Given two styles with
                // the same name, the later one in sorted order ends up selected.
                if (lineStyle.CompareTo(currentLineStyle) == 0)
                {
                    this.comboBoxLineStyle.SelectedIndex = this.comboBoxLineStyle.Items.Count - 1;
                }
            }
        }


        /// <summary>
        /// Fills the combo for one dimension style type with sorted type names and selects the name
        /// of dimTypeSelectedId. The combo is chosen by a switch; style types outside the four
        /// handled cases add nothing.
        /// </summary>
        private void fillComboWithDimensionTypes(DimensionStyleType dimStyleType, ElementId dimTypeSelectedId)
        {
            ICollection<ElementId> dimTypesIds = BendingDetailPropertiesWrapper.GetAvailableDiemsnionTypes(m_doc, dimStyleType);
            // A null list leaves the combo empty, so the matching save loop later finds no name
            // and keeps the default id.
            if (dimTypesIds == null)
            {
                return;
            }

            List<string> dimStylesName = new List<string>();
            // Ids that do not resolve to a DimensionType are skipped, not listed.
            foreach (ElementId dimTypeId in dimTypesIds)
            {
                DimensionType dimType = m_doc.GetElement(dimTypeId) as DimensionType;
                if (dimType != null)
                {
                    dimStylesName.Add(dimType.Name);
                }
            }
            dimStylesName.Sort();

            String currentDimStyleName = "";
            // If the stored id does not resolve to a DimensionType, the name stays empty and no
            // item gets selected.
            DimensionType selectedDimStyle = m_doc.GetElement(dimTypeSelectedId) as DimensionType;
            if (selectedDimStyle != null)
            {
                currentDimStyleName = selectedDimStyle.Name;
            }

            // The name list is built before the switch, so for an unhandled style type that work
            // is discarded by the early return.
            System.Windows.Controls.ComboBox comboDimStyles = null;
            switch (dimStyleType)
            {
                case DimensionStyleType.Linear:
                    comboDimStyles = comboBoxLinearDimStyle;
                    break;
                case DimensionStyleType.Angular:
                    comboDimStyles = comboBoxAngularDimStyle;
                    break;
                case DimensionStyleType.Radial:
                    comboDimStyles = comboBoxRadialDimStyle;
                    break;
                case DimensionStyleType.Diameter:
                    comboDimStyles = comboBoxDiameterDimStyle;
                    break;
                default:
                    return;
            }

            // As with line styles, equal names move the selection to the last one added.
            foreach (string dimStyleName in dimStylesName)
            {
                comboDimStyles.Items.Add(dimStyleName);
                if (dimStyleName.CompareTo(currentDimStyleName) == 0)
                {
                    comboDimStyles.SelectedIndex = comboDimStyles.Items.Count - 1;
                }
            }
        }

        /// <summary>
        /// Builds a fresh properties object from the controls and stores it in the static
        /// m_editedProperties. Strings are compared with the same resources used when filling, and
        /// names are resolved back to ids by searching the document again.
        /// </summary>
        private void saveProperties()
        {
            // The new object comes from CreateBBDProperties. Any id whose name search below finds
            // nothing keeps the value this call gave it.
            m_editedProperties = BendingDetailPropertiesWrapper.CreateBBDProperties(m_doc, false);

            // Each two-way combo is read as: selected string equals the first option's resource,
            // or else the second enum value. A null selection therefore maps to the second value.
            m_editedProperties.ParametersDisplayOption = comboBoxParametersRepresetation.SelectedItem as String == Properties.Resources.string_paramters_values ? BendingDetailDisplayParametersOptions.ByValue : BendingDetailDisplayParametersOptions.ByParameterName;
            m_editedProperties.RepresentaionOf3DShapes = comboBox3dShapesRepresentation.SelectedItem as String == Properties.Resources.string_3dbars_isometric ? BendingDetailFor3DShapesOptions.Isometric : BendingDetailFor3DShapesOptions.Plan;
            m_editedProperties.MultipleValuesIndicatorOption = comboBoxVaryingRebarDimension.SelectedItem as String == Properties.Resources.string_multiple_values_indication ? BendingDetailCustomFieldMultipleValuesIndicatorOptions.IndicatorText : BendingDetailCustomFieldMultipleValuesIndicatorOptions.MinAndMaxValues;

            // Three-way mapping in the same order as the fill: Standard, then Unfolded, with
            // anything else saved as Offset.
            if (comboBoxSegmentRepresentaiton.SelectedItem as String == Properties.Resources.StringRepresentationStandard)
            {
                m_editedProperties.SegmentsRepresentation = BendingDetailSegmentsRepresentation.Standard;
            }
            else if (comboBoxSegmentRepresentaiton.SelectedItem as String == Properties.Resources.StringRepresentationUnfold)
            {
                m_editedProperties.SegmentsRepresentation = BendingDetailSegmentsRepresentation.Unfolded;
            }
            else
            {
                m_editedProperties.SegmentsRepresentation = BendingDetailSegmentsRepresentation.Offset;
            }

            // The Lines category is fetched again so the selected name can be matched to the
            // parent or to one of its subcategories.
            Category bendingDetaiLineStylesCategory = Category.GetCategory(m_doc, BuiltInCategory.OST_Lines);
            comboBoxLineStyle.Items.Add(bendingDetaiLineStylesCategory.Name);

            // The parent category is tested first; only if it does not match are the subcategories
            // searched.
            if (comboBoxLineStyle.SelectedItem as String == bendingDetaiLineStylesCategory.Name)
            {
                m_editedProperties.LineStyleId = bendingDetaiLineStylesCategory.Id;
            }
            else
            {
                // The loop does not stop at a match, so with duplicate subcategory names the last
                // matching one's id is saved.
                CategoryNameMapIterator ite = bendingDetaiLineStylesCategory.SubCategories.ForwardIterator();
                while (ite.MoveNext())
                {
                    Category cat = ite.Current as Category;
                    if (comboBoxLineStyle.SelectedItem as String == cat.Name)
                    {
                        m_editedProperties.LineStyleId = cat.Id;
                    }
                }
            }

            // Linear types are found by scanning every DimensionType in the document and filtering
            // on StyleType. The first type whose name matches the selection wins.
            FilteredElementCollector collector = new FilteredElementCollector(m_doc).OfClass(typeof(DimensionType));
            IList<Element> listDimTypeOfClass = collector.ToElements();
            foreach (Element elem in listDimTypeOfClass)
            {
                DimensionType dimType = elem as DimensionType;
                if (dimType.StyleType == DimensionStyleType.Linear)
                {
                    if (this.comboBoxLinearDimStyle.SelectedItem as String == dimType.Name)
                    {
                        m_editedProperties.SegmentLengthDimensionTypeId = dimType.Id;
                        break;
                    }
                }
            }
            // IsChecked is nullable; GetValueOrDefault saves an indeterminate check box as false.
            m_editedProperties.SegmentLengthDimensionsEnabled = this.checkBoxLengths.IsChecked.GetValueOrDefault();
            // Only the dimension string maps to UseDimensioning; the text entry or a null
            // selection maps to UseText.
            m_editedProperties.SegmentLengthsDisplayOption = this.comboBoxShowLengthsAs.SelectedItem as String == Properties.Resources.string_dimension ? BendingDetailSegmentLengthsDisplayOptions.UseDimensioning : BendingDetailSegmentLengthsDisplayOptions.UseText;
            m_editedProperties.SegmentLengthsForArcsDisplayOption = this.comboBoxShowArcLengthsAs.SelectedItem as String == Properties.Resources.string_dimension ? BendingDetailSegmentLengthsDisplayOptions.UseDimensioning : BendingDetailSegmentLengthsDisplayOptions.UseText;
            m_editedProperties.SegmentLengthDimensionsForHooksEnabled = this.checkBoxHookLengths.IsChecked.GetValueOrDefault();
            m_editedProperties.OrthogonalAndOverallDimesionsEnabled = this.checkBoxOtherDim.IsChecked.GetValueOrDefault();
            // Outside maps to BelowDimensionLine and every other selection to MiddleDimensionLine,
            // the reverse of the fill mapping.
            m_editedProperties.SegmentLengthDimensionTextPosition = this.comboBoxDimensionTextPosition.SelectedItem as String == Properties.Resources.String_Dim_Text_Pos_Outside ? BendingDetailDimensionTextPosition.BelowDimensionLine : BendingDetailDimensionTextPosition.MiddleDimensionLine;

            // The text box is parsed in the document's length units. If parsing fails, the string
            // from DebugUtils.GetDefaultArcDimRadius is parsed in its place.
            double dimValue = 0;
            if (!UnitFormatUtils.TryParse(m_doc.GetUnits(), SpecTypeId.Length, this.textBoxDimOffset.Text, out dimValue))
            {
                string defaultArcDimRadius = DebugUtils.GetDefaultArcDimRadius();
                UnitFormatUtils.TryParse(m_doc.GetUnits(), SpecTypeId.Length, defaultArcDimRadius, out dimValue);
            }
            m_editedProperties.SegmentLengthDimensionsOffset = dimValue;


            // Angular types use the same whole-document scan as linear ones, filtered on the
            // Angular style type.
            FilteredElementCollector col = new FilteredElementCollector(m_doc).OfClass(typeof(DimensionType));
            IList<Element> listAngularDimTypeOfClass = col.ToElements();
            foreach (Element elem in listAngularDimTypeOfClass)
            {
                DimensionType dimType = elem as DimensionType;
                if (dimType.StyleType == DimensionStyleType.Angular)
                {
                    if (this.comboBoxAngularDimStyle.SelectedItem as String == dimType.Name)
                    {
                        m_editedProperties.AngularDimensionTypeId = dimType.Id;
                        break;
                    }
                }
            }
            m_editedProperties.AngularDimensionsEnabled = this.checkBoxAngles.IsChecked.GetValueOrDefault();
            // The not-90-degrees string maps to OnlyAnglesNot90Degrees; anything else is saved as
            // AllAngles.
            m_editedProperties.AngularDimensionsDisplayOption = this.comboBoxShowFor.SelectedItem as String == Properties.Resources.string_angles_dif90degres ? BendingDetailAngularDimensionsDisplayOptions.OnlyAnglesNot90Degrees : BendingDetailAngularDimensionsDisplayOptions.AllAngles;
            m_editedProperties.AngularDimensionsForHooksEnabled = this.checkBoxHookAngles.IsChecked.GetValueOrDefault();
            m_editedProperties.AngularDimensionsMeasurementOptions = this.comboBoxAngleMeasurement.SelectedItem as String == Properties.Resources.StringAngleMeasurementInside ? BendingDetailAngularDimensionsMeasurementOptions.Inside : BendingDetailAngularDimensionsMeasurementOptions.Outside;
            m_editedProperties.AngularDimensionTextPosition = this.comboBoxAngleTextPosition.SelectedItem as String == Properties.Resources.String_Dim_Text_Pos_Outside ? BendingDetailDimensionTextPosition.BelowDimensionLine : BendingDetailDimensionTextPosition.MiddleDimensionLine;

            // dimValue is reset so the angular offset cannot carry over the segment offset. The
            // same parse-then-fallback rule follows.
            dimValue = 0;
            if (!UnitFormatUtils.TryParse(m_doc.GetUnits(), SpecTypeId.Length, this.textBoxAngularDimOffset.Text, out dimValue))
            {
                string defaultArcDimRadius = DebugUtils.GetDefaultArcDimRadius();
                UnitFormatUtils.TryParse(m_doc.GetUnits(), SpecTypeId.Length, defaultArcDimRadius, out dimValue);
            }
            m_editedProperties.AngularDimensionsOffset = dimValue;


            // Radial and diameter names are matched only against the list from
            // GetAvailableDiemsnionTypes, not against every DimensionType in the document.
            ICollection<ElementId> radialDimTypesIds = BendingDetailPropertiesWrapper.GetAvailableDiemsnionTypes(m_doc, DimensionStyleType.Radial);
            foreach (ElementId dimTypeId in radialDimTypesIds)
            {
                DimensionType dimType = m_doc.GetElement(dimTypeId) as DimensionType;
                // GetElement is cast with as but not null-checked before dimType.Name is read.
                // Unlike the fill method, this loop assumes every returned id is a DimensionType.
                if (this.comboBoxRadialDimStyle.SelectedItem as String == dimType.Name)
                {
                    m_editedProperties.RadialDimensionTypeId = dimType.Id;
                    break;
                }
            }
            // The radial entry maps to RadialDimension and any other selection to
            // DiameterDimension.
            m_editedProperties.BendDiameterDimensionType = this.comboBoxDinmensionType.SelectedItem as String == Properties.Resources.string_radial_dim ? BendingDetailBendDiameterDimensionType.RadialDimension : BendingDetailBendDiameterDimensionType.DiameterDimension;

            // Both radial and diameter ids are saved whichever dimension type is selected above.
            ICollection<ElementId> diameterDimTypesIds = BendingDetailPropertiesWrapper.GetAvailableDiemsnionTypes(m_doc, DimensionStyleType.Diameter);
            foreach (ElementId dimTypeId in diameterDimTypesIds)
            {
                DimensionType dimType = m_doc.GetElement(dimTypeId) as DimensionType;
                if (this.comboBoxDiameterDimStyle.SelectedItem as String == dimType.Name)
                {
                    m_editedProperties.DiameterDimensionTypeId = dimType.Id;
                    break;
                }
            }
            // These check boxes are saved even when disabled or collapsed, so their stored state
            // passes through unchanged.
            m_editedProperties.BendDiameterDimensionsEnabled = this.checkBoxDiameterRadius.IsChecked.GetValueOrDefault();
            m_editedProperties.BendDiameterDimensionsForHooksEnabled = this.checkBoxHooksBends.IsChecked.GetValueOrDefault();
            m_editedProperties.BendDiameterDimensionsForSegmentsEnabled = this.checkBoxSegmentBends.IsChecked.GetValueOrDefault();
        }

        /// <summary>
        /// True when the parameters combo's selected item reads the same as its first item, the
        /// by-value resource added first in initRepresentationProperties.
        /// </summary>
        private bool areParamsShownByValue()
        {
            // SelectedItem must be set before this runs, since ToString is called on it directly.
            return comboBoxParametersRepresetation.SelectedItem.ToString() == comboBoxParametersRepresetation.Items[0].ToString();
        }

        /// <summary>
        /// Every change of the parameters representation re-runs the visibility and layout
        /// adjustment.
        /// </summary>
        private void comboBoxParametersRepresetation_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            this.adjustControlsPropertiesBasedOnParamsRepresentation();
        }

        /// <summary>
        /// Shows or hides the by-value-only controls, and moves the angle and bend diameter
        /// sections and the window height to match. The Visible branch adds space only outside
        /// initialization; the Collapsed branch always removes it. So a dialog that opens in
        /// by-name mode is shrunk once while being built.
        /// </summary>
        private void adjustControlsPropertiesBasedOnParamsRepresentation()
        {
            // Visible means parameters are shown by value; Collapsed means by name.
            Visibility visExpr = this.areParamsShownByValue() ? Visibility.Visible : Visibility.Collapsed;
            this.labelAngleMeasurement.Visibility = visExpr;
            this.comboBoxAngleMeasurement.Visibility = visExpr;
            this.labelShowForAngles.Visibility = visExpr;
            this.comboBoxShowFor.Visibility = visExpr;
            this.labelHookAngles.Visibility = visExpr;
            this.checkBoxHookAngles.Visibility = visExpr;
            this.labelDimType.Visibility = visExpr;
            this.comboBoxDinmensionType.Visibility = visExpr;
            this.checkBoxSegmentBends.Visibility = visExpr;
            this.checkBoxHooksBends.Visibility = visExpr;
            this.labelBendAlsoShow.Visibility = visExpr;

            // Controls in the angle section that sit below the hidden rows and move by 56 units.
            List<FrameworkElement> anglesSectionControlList = new List<FrameworkElement>(){this.labelAngleTextPosition,
                                                                                            this.comboBoxAngleTextPosition,
                                                                                            this.labelAngularDimOffset,
                                                                                            this.textBoxAngularDimOffset,
                                                                                            this.labelHookAngles,
                                                                                            this.checkBoxHookAngles};

            // Controls in the bend diameter section that move by 84 units, since hidden rows above
            // them in both sections add up.
            List<FrameworkElement> bendDiameterSectionControlList = new List<FrameworkElement>(){labelBendDiameterOffset,
                                                                                                    checkBoxDiameterRadius,
                                                                                                    labelRadialDimStyle,
                                                                                                    comboBoxRadialDimStyle,
                                                                                                    labelDiametreDimStyle,
                                                                                                    comboBoxDiameterDimStyle,
                                                                                                    labelDimType,
                                                                                                    comboBoxDinmensionType};

            // Margins are read, changed and written back because Thickness is a value type;
            // changing control.Margin.Top in place would not compile.
            foreach (FrameworkElement control in anglesSectionControlList)
            {
                Thickness thickness = control.Margin;
                if (visExpr == Visibility.Visible)
                {
                    // While initializing, the XAML layout is assumed to already match by-value
                    // mode, so nothing is added.
                    if (!m_isInitializingControls)
                    {
                        thickness.Top += 56;
                    }

                }
                else
                {
                    // Switching to by-name moves each angle control up 56. Switching back adds the
                    // same 56, so the two moves cancel out.
                    thickness.Top -= 56;
                }

                control.Margin = thickness;
            }
            
            // Same pattern with 84 for the bend diameter section. Worked example: going to by-name
            // moves angle controls up 56, bend diameter controls up 84, and the window shrinks by
            // 140, which is 56 plus 84.
            foreach (FrameworkElement control in bendDiameterSectionControlList)
            {
                Thickness thickness = control.Margin;
                if (visExpr == Visibility.Visible)
                {
                    if (!m_isInitializingControls)
                    {
                        thickness.Top += 84;
                    }

                }
                else
                {
                    thickness.Top -= 84;
                }

                control.Margin = thickness;
            }

            // Height and MinHeight move together. MinHeight is lowered before Height when
            // shrinking and raised after Height when growing, so neither is set against a stale
            // minimum.
            if (visExpr == Visibility.Visible)
            {
                if (!m_isInitializingControls)
                {
                    this.mainBendingDetailDialog.Height += 140;
                    this.mainBendingDetailDialog.MinHeight += 140;
                }
            }
            else
            {
                this.mainBendingDetailDialog.MinHeight -= 140;
                this.mainBendingDetailDialog.Height -= 140;
            }
        }

        /// <summary>
        /// Enables or disables every angle control to match the Angles check box. Visibility is
        /// left to the representation handler.
        /// </summary>
        private void checkBoxAngles_CheckedChanged(object sender, RoutedEventArgs e)
        {
            Boolean angularDimEnabled = this.checkBoxAngles.IsChecked.GetValueOrDefault();
            labelAngularDimStyle.IsEnabled = angularDimEnabled;
            comboBoxAngularDimStyle.IsEnabled = angularDimEnabled;
            labelAngleMeasurement.IsEnabled = angularDimEnabled;
            comboBoxAngleMeasurement.IsEnabled = angularDimEnabled;

            labelShowForAngles.IsEnabled = angularDimEnabled;
            comboBoxShowFor.IsEnabled = angularDimEnabled;

            labelAngularDimOffset.IsEnabled = angularDimEnabled;
            textBoxAngularDimOffset.IsEnabled = angularDimEnabled;
            labelHookAngles.IsEnabled = angularDimEnabled;
            checkBoxHookAngles.IsEnabled = angularDimEnabled;
            labelAngleTextPosition.IsEnabled = angularDimEnabled;
            comboBoxAngleTextPosition.IsEnabled = angularDimEnabled;
        }

        /// <summary>
        /// Mirrors initSegLengthDimProperties: the Lengths check box enables or disables the whole
        /// segment length group.
        /// </summary>
        private void checkBoxLengths_CheckedChanged(object sender, RoutedEventArgs e)
        {
            Boolean segmentDimEnabled = this.checkBoxLengths.IsChecked.GetValueOrDefault();

            labelLinearDimStyle.IsEnabled = segmentDimEnabled;
            comboBoxLinearDimStyle.IsEnabled = segmentDimEnabled;
            labelShowLengthsAs.IsEnabled = segmentDimEnabled;
            comboBoxShowLengthsAs.IsEnabled = segmentDimEnabled;
            labelShowArcLengthsAs.IsEnabled = segmentDimEnabled;
            comboBoxShowArcLengthsAs.IsEnabled = segmentDimEnabled;


            labelDimOffset.IsEnabled = segmentDimEnabled;
            textBoxDimOffset.IsEnabled = segmentDimEnabled;
            checkBoxHookLengths.IsEnabled = segmentDimEnabled;
            checkBoxOtherDim.IsEnabled = segmentDimEnabled;
            labelDimensionTextPosition.IsEnabled = segmentDimEnabled;
            comboBoxDimensionTextPosition.IsEnabled = segmentDimEnabled;
            labelSegmentsAlsoShow.IsEnabled = segmentDimEnabled;
        }

        /// <summary>
        /// Enables or disables both style combos, the dimension type choice and the segment and
        /// hook bend check boxes together.
        /// </summary>
        private void checkBoxDiameterRadius_CheckedChannged(object sender, RoutedEventArgs e)
        {
            Boolean radialDiameterDimEnabled = this.checkBoxDiameterRadius.IsChecked.GetValueOrDefault();

            labelDiametreDimStyle.IsEnabled = radialDiameterDimEnabled;
            comboBoxDiameterDimStyle.IsEnabled = radialDiameterDimEnabled;
            labelRadialDimStyle.IsEnabled = radialDiameterDimEnabled;
            comboBoxRadialDimStyle.IsEnabled = radialDiameterDimEnabled;
            labelDimType.IsEnabled = radialDiameterDimEnabled;
            comboBoxDinmensionType.IsEnabled = radialDiameterDimEnabled;
            checkBoxSegmentBends.IsEnabled = radialDiameterDimEnabled;
            checkBoxHooksBends.IsEnabled = radialDiameterDimEnabled;
            labelBendAlsoShow.IsEnabled = radialDiameterDimEnabled;
        }

        /// <summary>
        /// Handles keys in the preview phase for the whole window, before focused controls receive
        /// them.
        /// </summary>
        private void HandleEsc(object sender, KeyEventArgs e)
        {
            // Escape closes without saving, so m_editedProperties keeps its previous value.
            if (e.Key == Key.Escape)
            {
                this.Close();
            }
            else if (e.Key == Key.Return && m_errors == 0)
            {
                // Save runs before Close so the result is stored while the controls still hold
                // their values.
                this.saveProperties();
                this.Close();
            }
        }

        /// <summary>
        /// Closes without saving, leaving the static result unchanged.
        /// </summary>
        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Unlike Return in HandleEsc, this does not check m_errors itself.
        /// </summary>
        private void OK_Click(object sender, RoutedEventArgs e)
        {
            this.saveProperties();
            this.Close();
        }

        /// <summary>
        /// Command gate for confirmation: it is executable only while no validation errors are
        /// counted.
        /// </summary>
        private void Confirm_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = (m_errors == 0);
            e.Handled = true;
        }

        /// <summary>
        /// Builds a new validator from the current offset texts and rebinds the grid to it, so
        /// bindings are re-evaluated against the present values.
        /// </summary>
        private void Confirm_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            this.m_offsetValid = new OffsetValidationClass(m_doc, this.textBoxDimOffset.Text, this.textBoxAngularDimOffset.Text);
            this.grid_BendingDetailOption.DataContext = this.m_offsetValid;
            e.Handled = true;
        }

        /// <summary>
        /// The Help link says what the dialog sets.
        /// </summary>
        private void OnHelpClick(object sender, RoutedEventArgs e)
        {
            TaskDialog.Show(this.Title, "Sets how the Bending Detail schedule field draws its bars: representation, segment lengths, angles and bend diameters.");
        }

        /// <summary>
        /// Called for binding validation errors. Added raises the count; any other action, meaning
        /// Removed, lowers it. The count is zero only when every added error has been removed.
        /// </summary>
        private void Validation_Error(object sender, ValidationErrorEventArgs e)
        {
            if (e.Action == ValidationErrorEventAction.Added)
                m_errors++;
            else
                m_errors--;
        }
    }
}
