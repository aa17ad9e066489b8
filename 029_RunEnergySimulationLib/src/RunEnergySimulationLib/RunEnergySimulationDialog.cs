/*
 * Collects the run name and target project for an energy simulation, and either creates a new
 * project or picks one of the account's existing projects. The existing projects and their utility
 * bills come from a GBS server over WCF. On Shown, a background worker fetches the dialog
 * document, pages through the remaining projects and bills, and merges them into Document. On the
 * UI thread, UpdateProjectFormElementsAndCollections then builds a case-aware name index and the
 * linked display lists that the combo boxes read. When an existing project is chosen, a second
 * worker fetches that project's run titles so the run name can be made unique.
 * RunNameTextBox_Validating checks both names, shows suggestion tooltips and re-enables Continue.
 * Programmatic text changes are wrapped in SuppressValidation so they do not re-enter that
 * handler. Continue and Cancel both copy the selections into the public properties and write
 * display order back into Document.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

using RunEnergySimulationLib.CEAService;
using RunEnergySimulationLib.Serialization;

namespace RunEnergySimulationLib
{
    public class RunEnergySimulationDialog : Form
    {
        /// <summary>
        /// Offset in pixels, 20 to the right of the button's origin, at which the reload and
        /// warning hover tooltips appear.
        /// </summary>
        private static Point _ToolTipOffset = new Point(20, 0);

        /// <summary>
        /// Maximum number of entries to list in the dropdown combo-boxes, at which point
        /// the last entry will be a link that takes the user to a paginated table view.
        /// </summary>
        private const int MAX_ITEMS_IN_COMBOBOX = 10;

        /// <summary>
        /// Server root URL used to connect to GBS in order to retrieve dialog elements and send form data.
        /// </summary>
        public String ServerUrl { get; private set; }

        /// <summary>
        /// GBS account key required to transact with GBS server. Can be assigned in Revit UI, or with CEA API calls.
        /// </summary>
        public String AccessKey { get; private set; }

        /// <summary>
        /// User selection, 'true' if an existing project will be used, the selection will not be changed if a 
        /// new project is created. User preference is markable, see Document.UseExistingProject.
        /// </summary>
        public bool UseExistingProject { get; private set; }

        /// <summary>
        /// User selection, 'true when the user has indicated that a new project will be created upon clicking continue, otherwise
        /// set to 'false'.
        /// </summary>
        public bool CreateNewProject { get; private set; }

        /// <summary>
        /// User selection, 'true' if current weather data should be updated in the Revit model, otherwise, 'false'.
        /// </summary>
        public bool UpdateRevitModel { get; private set; }

        /// <summary>
        /// The constructor seeds the weather, building type, schedule and coordinate values from
        /// the model. IsExistingProject compares against them, and LoadValuesForSubmit overwrites
        /// them from the chosen project when an existing project is used.
        /// </summary>
        public String ProjectName { get; private set; }
        public int ProjectId { get; private set; }
        public int ProjectWeatherId { get; private set; }
        public int ProjectWeatherYear { get; private set; }
        public String ProjectCity { get; private set; }
        public String ProjectState { get; private set; }
        public Double ProjectLatitude { get; private set; }
        public Double ProjectLongitude { get; private set; }
        /// <summary>
        /// Set only when an existing project is used, from the Id of the bill selected in the
        /// utility data combo box.
        /// </summary>
        public Guid? ProjectUtilityDataId { get; private set; }
        public int ProjectBuildingTypeId { get; private set; }
        public int ProjectScheduleId { get; private set; }
        public String PojectBuildingTypeLocalizedName { get; private set; }
        public String PojectScheduleLocalizedName { get; private set; }
        public String RunName { get; private set; }

        /// <summary>
        /// Shared by the UI thread and CeaApiGetProjectListBackgroundWorker_DoWork. If a caller
        /// assigns it before the dialog is shown, the server response is merged into it rather than
        /// replacing it. Its RefreshExistingProjects flag decides whether Shown fetches again.
        /// </summary>
        public RunEnergySimulationDialogXml Document { get; set; }

        /// <summary>
        /// Backing field for ExistingProjectNameIndex, created lazily so the comparer from
        /// CeaNaming is available when it is built.
        /// </summary>
        Dictionary<String, int> _existingProjectNameIndex = null;

        /// <summary>
        /// Raised through Invoke by the server call and parse helpers when they fail. Its handler
        /// shows the warning icon, and while that icon is shown Continue stays disabled.
        /// </summary>
        public event EventHandler<EventArgs> OnWarningEvent = null;

        /// <summary>
        /// Returns a load-on-demand 'BasicHttpBinding' instance suitable for use with WCF service calls from the user interface.
        /// </summary>
        BasicHttpBinding _bindingLongTimeout = null;
        /// <summary>
        /// Both bindings are built lazily from ServerUrl on first access. The short-timeout one is
        /// used only to construct CeaNaming, and the long-timeout one is used for the dialog and
        /// paging requests.
        /// </summary>
        BasicHttpBinding _bindingShortTimeout = null;

        /// <summary>
        /// Set to true around programmatic text changes. Assigning Text raises TextChanged, which
        /// calls ValidateChildren, and RunNameTextBox_Validating would otherwise re-enter; it must
        /// be reset to false afterwards.
        /// </summary>
        private bool SuppressValidation = false;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="serverUrl">GBS server URL -- required.</param>
        /// <param name="accessKey">GBS account access key -- required.</param>
        /// <param name="runName">Revit model run name.</param>
        /// <param name="projectName">Revit model project name.</param>
        /// <param name="weatherId">Current weather id assigned to Revit model.</param>
        /// <param name="weatherYear">Current weather year assigned to Revit model.</param>
        /// <param name="buildingTypeId">Current building type id assigned to Revit model.</param>
        /// <param name="scheduleId">Current schedule id assigned to Revit model.</param>
        /// <param name="latitude">Current project latitude assigned to Revit model.</param>
        /// <param name="longitude">Current project longitude assigned to Revit model.</param>
        public RunEnergySimulationDialog
        (
            String serverUrl, 
            String accessKey, 
            String runName, 
            String projectName, 
            int weatherId, 
            int weatherYear,
            int buildingTypeId, 
            int scheduleId, 
            double latitude, 
            double longitude
        )
        {
            // Model values are stored before anything else because IsExistingProject compares
            // server projects against them when the dialog is first populated.
            ProjectWeatherId = weatherId;
            ProjectWeatherYear = weatherYear;
            ProjectBuildingTypeId = buildingTypeId;
            ProjectScheduleId = scheduleId;
            ProjectLatitude = latitude;
            ProjectLongitude = longitude;
            SuppressReloadToolTip = false;
            SuppressServerSync = false;
            SuppressValidation = false;
            ServerUrl = serverUrl;
            AccessKey = accessKey;
            // InitializeComponent creates every control, so no control may be touched before this
            // call.
            InitializeComponent();
            // Hides the mnemonic underline in the group box labels until Alt is pressed;
            // tabControl1_KeyDown switches the same StringFormat object to Show.
            LabelTextStringFormat.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Hide;
            RunNameGroupBox.StringFormat = LabelTextStringFormat;
            ProjectNameGroupBox.StringFormat = LabelTextStringFormat;
            RunNameGroupBox.Text = RunEnergySimulationResource.RunNameGroupBoxLabel;
            ProjectNameGroupBox.Text = RunEnergySimulationResource.ProjectNameLabelText;
            UtilityDataWeatherPeriodGroupBox.Text = RunEnergySimulationResource.UtilityDataWeatherPeriodGroupBoxTitle;
            // Set of characters the run name font can draw. ContainsInvalidChar_ForName and the
            // Validating handler use it to reject or strip characters that would render as empty
            // boxes.
            SetOfAvailableGlyphs = new FontLibrary.FontGlyphSet(RunNameTextBox.Font);
            SetOfAvailableGlyphs.IsFastContains = true;
            // The options tab stays disabled until an existing project is chosen and the names
            // validate.
            tabControl1.TabPages[1].Enabled = false;
            RunNameTextBox.Text = RunName = runName;
            ProjectName = projectName;
            UseExistingProject = false;
            ContinueRunEnergySimulationButton.Enabled = true;
            // The update-model checkbox is never shown, and LoadValuesForSubmit always sets
            // UpdateRevitModel to false.
            UpdateRevitModelCheckBox.Enabled = false;
            UpdateRevitModelCheckBox.Visible = false;
            // The designer gives WarningImageButton an image, so it is cleared here and no warning
            // shows before any server call has failed.
            HideWarning();
            OnWarningEvent += RunEnergySimulationDialog_OnWarningEvent;
            OnEnforceUniqueRunNameEvent += RunEnergySimulationDialog_OnEnforceUniqueRunNameEvent;
        }

        /// <summary>
        /// Both radio handlers run on every toggle, and this one acts only when the new-project
        /// option has become selected. It strips any index suffix from the run name, makes the
        /// combo box a free-text field, and proposes a project name that is unique among the
        /// existing titles. It validates once at the end instead of on each programmatic change.
        /// </summary>
        private void NewProjectRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            Document.UseExistingProject = ExistingProjectRadioButton.Checked;
            if (!Document.UseExistingProject)
            {
                SuppressValidation = true;
                tabControl1.TabPages[1].Enabled = false;
                RunNameTextBox.Text = CeaNamingConvention.BaseName(RunNameTextBox.Text);
                ProjectNameComboBox.Items.Clear();
                ProjectNameComboBox.DropDownStyle = ComboBoxStyle.Simple;
                ProjectNameComboBox.Text = CeaNamingConvention.UniqueNameForSet(ExistingProjectNames, ProjectName);
                UpdateReloadExistingProjectsButton();
                tabControl1.Invalidate();
                SuppressValidation = false;
                this.ValidateChildren(ValidationConstraints.Enabled | ValidationConstraints.TabStop);
            }
        }

        /// <summary>
        /// Runs when switching to an existing project. Project name tooltips are hidden because the
        /// name is no longer typed. The run name is made unique against the current RunNames set,
        /// and the combo becomes a drop-down list filled from the displayed projects.
        /// </summary>
        private void ExistingProjectRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            Document.UseExistingProject = ExistingProjectRadioButton.Checked;
            if (Document.UseExistingProject)
            {
                InvalidCharsInNameToolTip.Hide(ProjectNameComboBox);
                ExistingNameToolTip.Hide(ProjectNameComboBox);
                WronglyIndexedNameToolTip.Hide(ProjectNameComboBox);
                SuppressValidation = true;
                RunNameTextBox.Text = CeaNamingConvention.UniqueNameForSet(RunNames, RunNameTextBox.Text);
                tabControl1.TabPages[1].Enabled = true;
                ProjectNameComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                UpdateReloadExistingProjectsButton();
                LoadProjectItemsIntoComboBox();
                tabControl1.Invalidate();
                SuppressValidation = false;
                this.ValidateChildren(ValidationConstraints.Enabled | ValidationConstraints.TabStop);
            }
        }

        /// <summary>
        /// Changes only how the reload button looks; Click still calls FetchExistingProjectsAsync.
        /// A null image makes IsReloadDisplayed false, which suppresses the hover tooltip.
        /// </summary>
        private void UpdateReloadExistingProjectsButton()
        {
            // While a fetch is running the button shows the animated image with a plain arrow
            // cursor, so it does not look clickable.
            if (CeaApiGetProjectListBackgroundWorker.IsBusy) // BackgroundWorker is still shutting down.
            {
                ReloadExistingProjectsButton.Image = global::RunEnergySimulationLib.RunEnergySimulationResource.update_animated_16;
                ReloadExistingProjectsButton.Cursor = Cursors.Arrow;
                ReloadExistingProjectsButton.BorderStyle = BorderStyle.None;
                ReloadExistingProjectsButton.BackColor = Color.Transparent;
            }
            else
            {
                // The reload affordance is offered in existing-project mode, when the loaded
                // document has no projects, or after a warning. For example, new-project mode with
                // 3 projects and no warning gives false, so the image is removed.
                bool isEnabled = ((ExistingProjectRadioButton.Checked || (Document != null && 0 == Document.ExistingProjects.ProjectCount())) || IsWarningDisplayed);
                ReloadExistingProjectsButton.Image = isEnabled ? global::RunEnergySimulationLib.RunEnergySimulationResource.update_16 : null;
                ReloadExistingProjectsButton.Cursor = isEnabled ? Cursors.Hand : Cursors.Arrow;
                ReloadExistingProjectsButton.BorderStyle = isEnabled ? BorderStyle.FixedSingle : BorderStyle.None;
                ReloadExistingProjectsButton.BackColor = isEnabled ? SystemColors.Control : Color.Transparent;
            }
        }

        /// <summary>
        /// Shows at most MAX_ITEMS_IN_COMBOBOX titles. When there are more, an extra entry at index
        /// 10 is appended, and SelectionChangeCommitted treats that entry as a request to open the
        /// full list dialog. For example, 25 projects give items 0 to 9 as titles plus item 10 as
        /// the link.
        /// </summary>
        private void LoadProjectItemsIntoComboBox()
        {
            ProjectNameComboBox.Items.Clear();
            if (Document.HasNoProjectsDisplayed()) return;

            int count = Document.ExistingProjects.DisplayedProjectList.Count;
            int i = 0;
            foreach (var projectRecord in Document.ExistingProjects.DisplayedProjectList)
            {
                if (i++ < MAX_ITEMS_IN_COMBOBOX) ProjectNameComboBox.Items.Add(projectRecord.Title);
                else break;
            }

            if (count > MAX_ITEMS_IN_COMBOBOX) ProjectNameComboBox.Items.Add(global::RunEnergySimulationLib.RunEnergySimulationResource.SelectExistingItemText);

            if (count > 0)
            {
                // The last-selected index may point past the visible entries. SelectProject then
                // moves that project to the head of the list and rewrites index to 0, so the combo
                // selects it.
                int index = Document.ExistingProjects.GetIndexOfProjectLastSelected();
                if (SelectProject(ref index)) ProjectNameComboBox.SelectedIndex = index;
                LoadProjectDetailsIntoInvariantFields();
                LoadProjectUtilityDataItemsIntoComboBox();
            }
        }

        /// <summary>
        /// Fills the read-only fields on the options tab. The location is formatted as "City,
        /// State" with invariant culture, so the separator does not depend on the user's locale.
        /// </summary>
        private void LoadProjectDetailsIntoInvariantFields()
        {
            if (Document.HasNoProjectsDisplayed()) return;

            int index = Document.ExistingProjects.GetIndexOfProjectLastSelected();
            var p = Document.ExistingProjects.DisplayedProjectList.ElementAt(index);
            ProjectLocationTextBox.Text = String.Format( System.Globalization.CultureInfo.InvariantCulture, "{0}, {1}",
                                                          p.Location.City,
                                                          p.Location.State );
            ProjectBuildingTypeTextBox.Text = p.BuildingType.LocalizedName;
            ProjectScheduleTextBox.Text = p.Schedule.LocalizedName;
        }

        /// <summary>
        /// Called by both Continue and Cancel, whose designer DialogResult values close the dialog.
        /// It copies the selections into the public properties and writes selection and order state
        /// back into Document for the next time the dialog is shown.
        /// </summary>
        private void LoadValuesForSubmit()
        {
            // Compared before RunName is overwritten below. Only a change of base name, ignoring
            // any index suffix, counts as a new run name to store in Document.
            bool hasNewRunName = !CeaNamingConvention.EqualBaseName(RunName, RunNameTextBox.Text);

            // A ProjectId of -1 marks a new project and selects the naming branch further down.
            ProjectId = -1;
            ProjectName = CeaNamingConvention.NormalizeWhiteSpace(ProjectNameComboBox.Text);
            RunName = CeaNamingConvention.NormalizeWhiteSpace(RunNameTextBox.Text);
            UseExistingProject = ExistingProjectRadioButton.Checked;
            CreateNewProject = !UseExistingProject;
            UpdateRevitModel = false;

            if (UseExistingProject)
            {
                int index = Document.ExistingProjects.GetIndexOfProjectLastSelected();
                var p = Document.ExistingProjects.DisplayedProjectList.ElementAt(index);
                ProjectId = p.Id;
                ProjectWeatherId = p.WeatherStation.Id;
                ProjectWeatherYear = p.WeatherStation.DataYear;
                ProjectCity = p.Location.City;
                ProjectState = p.Location.State;
                ProjectLatitude = p.Location.Latitude;
                ProjectLongitude = p.Location.Longitude;
                ProjectBuildingTypeId = p.BuildingType.Id;
                ProjectScheduleId = p.Schedule.Id;
                PojectBuildingTypeLocalizedName = p.BuildingType.LocalizedName;
                PojectScheduleLocalizedName = p.Schedule.LocalizedName;
                int idx = p.UtilityData.GetIndexOfBillLastSelected();
                // Entry 0 of DisplayedBillList is the placeholder bill added in
                // LoadProjectNamesIntoCollection. Choosing it therefore yields that placeholder's
                // Id.
                var u = p.UtilityData.DisplayedBillList.ElementAt(idx);
                ProjectUtilityDataId = u.Id;
            }

            // A new project gets a title that is unique among the existing project titles. An
            // existing project keeps its title, and the run name is made unique among that
            // project's run titles instead.
            if (ProjectId == -1) ProjectName = CeaNamingConvention.UniqueNameForSet(ExistingProjectNames, ProjectName);
            else RunName = CeaNamingConvention.UniqueNameForSet(RunNames, RunName);

            if (Document != null)
            {
                // When a new project is chosen, the next Shown refetches the project list so that
                // list can include the project created from this run.
                Document.RefreshExistingProjects = NewProjectRadioButton.Checked;
                if (hasNewRunName) Document.RunName = RunName;

                if (Document.HasProjectsDisplayed())
                {
                    Document.UseExistingProject = UseExistingProject;
                    if (UseExistingProject) Document.ExistingProjects.LastUsedProjectId = ProjectId;

                    // Renumbers Index in current display order, including projects or bills moved
                    // to the top. On the next load, LoadProjectNamesIntoCollection keeps these
                    // Index values when a selection exists and sorts by them, so the order the
                    // user saw is restored.
                    int projIdx = 0;
                    foreach (Project proj in Document.ExistingProjects.DisplayedProjectList)
                    {
                        proj.Index = projIdx++;
                        if (proj.UtilityData.HasBillsDisplayed())
                        {
                            int billIdx = 0;
                            foreach (Bill bill in proj.UtilityData.DisplayedBillList)
                            {
                                bill.Index = billIdx++;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same 10-entry cap and "select existing" trailing entry as the project combo,
        /// but the items are the Bill objects themselves. The list always begins with the
        /// placeholder bill, so enabling the combo only when count exceeds 1 means at least one
        /// real bill exists.
        /// </summary>
        private void LoadProjectUtilityDataItemsIntoComboBox()
        {
            UtilityDataWeatherPeriodComboBox.Items.Clear();
            int count = 0;
            int index = Document.ExistingProjects.GetIndexOfProjectLastSelected();
            if (Document.HasNoProjectsDisplayed()) return;

            var project = Document.ExistingProjects.DisplayedProjectList.ElementAt(index);
            if (project.UtilityData.HasBillsDisplayed())
            {
                count = project.UtilityData.DisplayedBillList.Count;
                int i = 0;
                var maxToDisplay = Math.Min(count, MAX_ITEMS_IN_COMBOBOX);
                foreach (Bill bill in project.UtilityData.DisplayedBillList)
                {
                    if (i++ < maxToDisplay) UtilityDataWeatherPeriodComboBox.Items.Add(bill);
                    else break;
                }
                if (count > MAX_ITEMS_IN_COMBOBOX) UtilityDataWeatherPeriodComboBox.Items.Add(global::RunEnergySimulationLib.RunEnergySimulationResource.SelectExistingItemText);
                // Restores the bill selected last for this project. That index is kept below 10 by
                // SelectProjectBill.
                UtilityDataWeatherPeriodComboBox.SelectedIndex = project.UtilityData.GetIndexOfBillLastSelected();
            }
            UtilityDataWeatherPeriodComboBox.Enabled = count > 1;
        }

        /// <summary>
        /// Convenience overload that passes the project found at the given display index.
        /// </summary>
        private bool SelectProject(ref int index)
        {
            return SelectProject(ref index, Document.ExistingProjects.DisplayedProjectList.ElementAt(index));
        }

        /// <summary>
        /// Returns false only when no projects are displayed. A pick beyond the visible entries (i
        /// &gt; 9, the same as i &gt;= MAX_ITEMS_IN_COMBOBOX) moves the project to the head of the
        /// list and resets i to 0. For example, picking entry 14 in the full list moves that
        /// project first and selects combo entry 0.
        /// </summary>
        private bool SelectProject(ref int i, Project p)
        {
            bool hasProjectsDisplayed = false;
            if (Document.HasProjectsDisplayed())
            {
                Document.ExistingProjects.SelectedIndex = (i < MAX_ITEMS_IN_COMBOBOX) ? i : 0;
                if (i > 9)
                {
                    MoveProjectToTop(p);
                    i = 0;
                }
                hasProjectsDisplayed = true;
            }
            return hasProjectsDisplayed;
        }

        /// <summary>
        /// Entry 0 is the placeholder bill, so a bill picked beyond the visible entries is moved to
        /// position 1 and selected there. For example, picking bill 12 moves it just after the
        /// placeholder, and SelectedIndex becomes 1.
        /// </summary>
        private void SelectProjectBill(int i, Bill b, Project p)
        {
            if (p.UtilityData.HasNoBillsDisplayed()) return;

            p.UtilityData.SelectedIndex = (i < MAX_ITEMS_IN_COMBOBOX) ? i : 1;
            if (i > 9) MoveBillToTop(b, p);
        }

        /// <summary>
        /// Relies on the LinkedListNode stored on each project when the display list was built.
        /// Removing and re-adding the same node keeps that stored reference valid for later moves.
        /// </summary>
        private void MoveProjectToTop(Project p)
        {
            LinkedListNode<Project> node = p.LinkedListNode as LinkedListNode<Project>;
            Document.ExistingProjects.DisplayedProjectList.Remove(node);
            Document.ExistingProjects.DisplayedProjectList.AddFirst(node);
        }

        /// <summary>
        /// Inserts after the head node rather than at the head, so the placeholder bill stays
        /// first.
        /// </summary>
        private void MoveBillToTop(Bill b, Project p)
        {
            LinkedListNode<Bill> node = b.LinkedListNode as LinkedListNode<Bill>;
            p.UtilityData.DisplayedBillList.Remove(node);
            LinkedListNode<Bill> topNode = p.UtilityData.DisplayedBillList.First;
            p.UtilityData.DisplayedBillList.AddAfter(topNode, node);
        }

        /// <summary>
        /// The selected index is stored before the check, so index 10, the "select existing" entry,
        /// is what is recorded while the modal full-list dialog is open. After a pick, the combo is
        /// rebuilt, and OnEnforceUniqueRunNameEvent is raised to fetch the chosen project's run
        /// titles. The two-element array supplies null sender and args.
        /// </summary>
        private void ProjectNameComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            Document.ExistingProjects.SelectedIndex = ProjectNameComboBox.SelectedIndex;
            if (ProjectNameComboBox.SelectedIndex == MAX_ITEMS_IN_COMBOBOX)
            {
                using (RunEnergySimulationSelectProjectDialog f = new RunEnergySimulationSelectProjectDialog(Document.ExistingProjects.DisplayedProjectList))
                {
                    if (DialogResult.OK == f.ShowDialog(this))
                        if (f.ProjectListBox.SelectedItem != null)
                        {
                            int index = f.ProjectListBox.SelectedIndex;
                            SelectProject(ref index, f.ProjectListBox.SelectedItem as Project);
                            LoadProjectItemsIntoComboBox();
                            this.Invoke(OnEnforceUniqueRunNameEvent, new object[2]);
                        }
                }
            }
            else
            {
                // A direct pick within the first ten entries refreshes the options tab, then
                // starts the run-title fetch for that project.
                LoadProjectDetailsIntoInvariantFields();
                LoadProjectUtilityDataItemsIntoComboBox();
                this.Invoke(OnEnforceUniqueRunNameEvent, new object[2]);
            }

            this.ValidateChildren(ValidationConstraints.Enabled | ValidationConstraints.TabStop);
        }

        private void UtilityDataWeatherPeriodComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The project is located by the project combo's index. This is valid because
            // SelectProject keeps the chosen project within the first ten display positions.
            if (UtilityDataWeatherPeriodComboBox.SelectedIndex == MAX_ITEMS_IN_COMBOBOX)
            {
                var p = Document.ExistingProjects.DisplayedProjectList.ElementAt(ProjectNameComboBox.SelectedIndex);
                using (RunEnergySimulationSelectUtilityDataDialog f = new RunEnergySimulationSelectUtilityDataDialog(p.UtilityData.DisplayedBillList))
                {
                    if (DialogResult.OK == f.ShowDialog(this))
                    {
                        SelectProjectBill(f.UtilityDataListBox.SelectedIndex, f.UtilityDataListBox.SelectedItem as Bill, p);
                        LoadProjectUtilityDataItemsIntoComboBox();
                    }
                }
            }

            int idx = Document.ExistingProjects.GetIndexOfProjectLastSelected();
            var project = Document.ExistingProjects.DisplayedProjectList.ElementAt(idx);
            // Recorded per project so that LoadValuesForSubmit and
            // LoadProjectUtilityDataItemsIntoComboBox pick up this bill through
            // GetIndexOfBillLastSelected.
            project.UtilityData.SelectedIndex = UtilityDataWeatherPeriodComboBox.SelectedIndex;
        }

        /// <summary>
        /// Case-insensitive dictionary of potentially bi-directional mappings from project name to index,
        /// where index is a value greater than or equal to zero, and less than Document.ExistingProjects.Project.Length.
        /// </summary>
        private Dictionary<String, int> ExistingProjectNameIndex
        {
            // Keys are compared with the CeaNaming comparer rather than ordinal equality. Values
            // are indices into Document.ExistingProjects.Project, not display positions.
            get
            {
                if (_existingProjectNameIndex == null) _existingProjectNameIndex = new Dictionary<String, int>(CeaNaming);
                return _existingProjectNameIndex;
            }
        }

        /// <summary>
        /// Titles of the existing projects associated with a user GBS account.
        /// </summary>
        public IEnumerable<string> ExistingProjectNames
        {
            get
            {
                // Returns the live key collection, so callers see changes made by later loads.
                return ExistingProjectNameIndex.Keys;
            }
        }

        /// <summary>
        /// Clear the Project drops down list. 
        /// </summary>
        private void ClearProjectCollections()
        {
            // Only the name index and the combo items are cleared; Document and its display lists
            // are rebuilt by LoadProjectNamesIntoCollection.
            ExistingProjectNameIndex.Clear();
            ProjectNameComboBox.Items.Clear();
        }

        /// <summary>
        /// Clear drop down list, clear the collection, load project elements
        /// from 'Document.ExistingProjects.Project', subject to the constraint
        /// that each projects have distinct names (the first one found in the
        /// document is used, are selected). Also populate the combo-boxs with
        /// project names.
        /// </summary>
        private void LoadProjectNamesIntoCollection()
        {
            // Titles that are blank or contain undrawable or disallowed characters are skipped. A
            // duplicate title makes Add throw, and the empty catch skips it, so the first project
            // with a given name wins. Because Add runs first, the duplicate also does not consume
            // a display index.
            if (Document.HasNoProjects()) return;

            int idx = 0;
            int index = 0;
            int n = Document.ExistingProjects.Project.Length;
            for (; idx < n; ++idx)
            {
                if (IsValidName(Document.ExistingProjects.Project[idx].Title))
                {
                    try
                    {
                        var p = Document.ExistingProjects.Project[idx];
                        ExistingProjectNameIndex.Add(p.Title.Trim(), idx);
                        // Display Index values are assigned only when no selection has been saved
                        // yet. Otherwise the values written by LoadValuesForSubmit are kept,
                        // preserving the earlier order.
                        if (Document.ExistingProjects.SelectedIndex < 0) p.Index = index;
                        ++index;
                        // On first load, bills are numbered in array order and the first entry is
                        // selected.
                        if (p.UtilityData.HasBills() && p.UtilityData.SelectedIndex < 0)
                        {
                            int i = 0;
                            foreach (var record in p.UtilityData.Bill) record.Index = i++;
                            p.UtilityData.SelectedIndex = 0;
                        }
                    }
                    catch 
                    { }
                }
            }

            if (ExistingProjectNameIndex.Count > 0)
            {
                // Sorting by Index decides display order. Each project's list node is stored so
                // MoveProjectToTop can relink it directly.
                SortedDictionary<int, Project> displaySortOrder = new SortedDictionary<int, Project>();
                foreach (int i in ExistingProjectNameIndex.Values)
                    { var p = Document.ExistingProjects.Project[i]; displaySortOrder.Add(p.Index, p); }
                if (null == Document.ExistingProjects.DisplayedProjectList) Document.ExistingProjects.DisplayedProjectList = new LinkedList<Project>();
                else Document.ExistingProjects.DisplayedProjectList.Clear();
                foreach (Project p in displaySortOrder.Values)
                {
                    p.LinkedListNode = Document.ExistingProjects.DisplayedProjectList.AddLast(p);
                    if (null == p.UtilityData.DisplayedBillList) p.UtilityData.DisplayedBillList = new LinkedList<Bill>();
                    else p.UtilityData.DisplayedBillList.Clear();

                    // Every project's bill list starts with a synthetic entry for the default
                    // utility rates, followed by real bills ordered by Index. Bills with Index 0,
                    // 1 and 2 therefore land at display positions 1, 2 and 3.
                    Bill t = new Bill();
                    t.Index = 0;
                    t.Name = RunEnergySimulationResource.SelectProjectDefaultUtilityRatesText;
                    t.LinkedListNode = p.UtilityData.DisplayedBillList.AddFirst(t);

                    if (p.UtilityData.HasBills()) foreach (Bill b in p.UtilityData.Bill.OrderBy(record => record.Index))
                            b.LinkedListNode = p.UtilityData.DisplayedBillList.AddLast(b);
                }
            }
        }

        #region Dialog Events
        /// <summary>
        /// Main entry point to the dialog, the main form is bootstrapped in the call to 
        /// this event handler. Invoke the background worker to perform an http server
        /// request to populate the local 'Serialization.RunEnergySimulationDialogXml'
        /// document. When that is finished, load the project names into the combo-box
        /// and if there are existing projects, load the first one into the main part of
        /// form.
        /// </summary>
        /// <param name="sender">object, unused.</param>
        /// <param name="e">EventArgs, unused.</param>
        private void RunEnergySimulationDialog_Shown(object sender, EventArgs e)
        {
            // In offline mode (SuppressServerSync) an empty document is used and validation stays
            // off. Otherwise a fetch starts when there is no document yet or a refresh was
            // requested.
            SuppressValidation = SuppressServerSync;

            if (SuppressServerSync) Document = new RunEnergySimulationDialogXml();
            else if (Document == null || Document.RefreshExistingProjects) FetchExistingProjectsAsync();

            // If no fetch is running, the form is populated now. Otherwise
            // CeaApiGetProjectListBackgroundWorker_RunWorkerCompleted does it once the data
            // arrives.
            if (!CeaApiGetProjectListBackgroundWorker.IsBusy) UpdateProjectFormElementsAndCollections(); // Otherwise, wait until the RunWorkerAsync() task completes, and call from the event handler.

            this.ValidateChildren(ValidationConstraints.Enabled | ValidationConstraints.TabStop);
        }

        /// <summary>
        /// Dictionary whose Keys are the set of Unicode codepoints that have representative glyphs that can be displayed using the visual style
        /// associated with 'textInputControl'.
        /// </summary>
        FontLibrary.FontGlyphSet SetOfAvailableGlyphs { get; set; }

        /// <summary>
        /// Return 'true' if any of the characters in the candidate name have no representation in the font style associated
        /// with the text box.
        /// </summary>
        /// <param name="name">Candidate name.</param>
        /// <returns>'true' if 'name' contains invalid characters, otherwise 'false'.</returns>
        private bool ContainsInvalidChar_ForName(String name)
        {
            // A name the font cannot fully draw is invalid without further checks. Otherwise the
            // naming convention decides, and an exception from that check leaves the name counted
            // as valid.
            bool result = false; 
            String purgedName = SetOfAvailableGlyphs.RemoveAbsent(name);
            if (!purgedName.Equals(name)) result = true;
            else 
            {
                try { result = CeaNamingConvention.NameContainsInvalidChars(name); }
                catch { }
            }
            return result;
        }

        private bool IsInvalidName(String name)
        {
            // Blank or whitespace-only names count as invalid as well as names with bad
            // characters.
            return (String.IsNullOrWhiteSpace(name) || ContainsInvalidChar_ForName(name));
        }

        private bool IsValidName(String name)
        {
            return !IsInvalidName(name);
        }

        /// <summary>
        /// Callers reach this only with non-blank text, so the index of the last character is at
        /// least 0. The balloon points just past the text, at half the control's height (Height
        /// &gt;&gt; 1).
        /// </summary>
        private void ShowInvalidCharsTooltip_ForRunName()
        {
            //
            // Requires MS Windows UI access in order to generate the tooltip message, which displays the 
            // appropriate characters in the operating system regional setting.
            //
            Point p = RunNameTextBox.GetPositionFromCharIndex(RunNameTextBox.Text.Length - 1);
            p.Y = RunNameTextBox.DisplayRectangle.Top + (RunNameTextBox.Height >> 1);
            p.X += 10;
            InvalidCharsInNameToolTip.Show(global::RunEnergySimulationLib.RunEnergySimulationResource.InvalidNameTooltipText, RunNameTextBox, p);
            InvalidCharsInNameToolTip.Show(global::RunEnergySimulationLib.RunEnergySimulationResource.InvalidNameTooltipText, RunNameTextBox, p);
        }

        /// <summary>
        /// Project name balloons anchor 10 pixels inside the right edge of the combo box, at half
        /// its height.
        /// </summary>
        private void ShowInvalidCharsTooltip_ForProjectName()
        {
            //
            // Requires MS Windows UI access in order to generate the tooltip message, which displays the 
            // appropriate characters in the operating system regional setting.
            //
            Point p = new Point(ProjectNameComboBox.DisplayRectangle.Right, ProjectNameComboBox.DisplayRectangle.Top);
            p.Y += (ProjectNameComboBox.Height >> 1);
            p.X -= 10;
            InvalidCharsInNameToolTip.Show(global::RunEnergySimulationLib.RunEnergySimulationResource.InvalidNameTooltipText, ProjectNameComboBox, p);
            InvalidCharsInNameToolTip.Show(global::RunEnergySimulationLib.RunEnergySimulationResource.InvalidNameTooltipText, ProjectNameComboBox, p);
        }

        private void ShowExistingNameToolTip_ForRunName(String updatedName)
        {
            Point p = RunNameTextBox.GetPositionFromCharIndex(RunNameTextBox.Text.Length - 1);
            p.Y = RunNameTextBox.DisplayRectangle.Top + (RunNameTextBox.Height >> 1);
            p.X += 10;
            ExistingNameToolTip.Show(updatedName, RunNameTextBox, p);
            ExistingNameToolTip.Show(updatedName, RunNameTextBox, p);
        }

        private void ShowWronglyIndexedNameToolTip_ForRunName(String updatedName)
        {
            Point p = RunNameTextBox.GetPositionFromCharIndex(RunNameTextBox.Text.Length - 1);
            p.Y = RunNameTextBox.DisplayRectangle.Top + (RunNameTextBox.Height >> 1);
            p.X += 10;
            WronglyIndexedNameToolTip.Show(updatedName, RunNameTextBox, p);
            WronglyIndexedNameToolTip.Show(updatedName, RunNameTextBox, p);
        }

        private void ShowExistingNameToolTip_ForProjectName(String updatedName)
        {
            Point p = new Point(ProjectNameComboBox.DisplayRectangle.Right, ProjectNameComboBox.DisplayRectangle.Top);
            p.Y += (ProjectNameComboBox.Height >> 1);
            p.X -= 10;
            ExistingNameToolTip.Show(updatedName, ProjectNameComboBox, p);
            ExistingNameToolTip.Show(updatedName, ProjectNameComboBox, p);
        }

        private void ShowWronglyIndexedNameToolTip_ForProjectName(String updatedName)
        {
            Point p = new Point(ProjectNameComboBox.DisplayRectangle.Right, ProjectNameComboBox.DisplayRectangle.Top);
            p.Y += (ProjectNameComboBox.Height >> 1);
            p.X -= 10;
            WronglyIndexedNameToolTip.Show(updatedName, ProjectNameComboBox, p);
            WronglyIndexedNameToolTip.Show(updatedName, ProjectNameComboBox, p);
        }

        /// <summary>
        /// Return 'true' if the name corresponds with an existing project, otherwise 'false'.
        /// </summary>
        /// <param name="name">Candidate name.</param>
        /// <returns>'true' if existing project name otherwise 'false'</returns>
        /// <example><code>
        /// int displayIndex, documentIndex;
        /// if ( IsExistingProjectName( "a name", out displayIndex, out documentIndex ) ) {}
        /// </code></example>
        private bool IsExistingProjectName(String name, out int displayIndex, out int documentIndex)
        {
            // The name is trimmed before lookup so surrounding spaces do not hide a match.
            // documentIndex is the array position and displayIndex is the project's Index; both
            // stay -1 when there is no match.
            bool result = false;
            displayIndex = documentIndex = -1;
            name = name.Trim();
            if (ExistingProjectNameIndex.ContainsKey(name))
            {
                documentIndex = ExistingProjectNameIndex[name];
                displayIndex = Document.ExistingProjects.Project[documentIndex].Index;
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Return 'true' if the name corresponds with an existing project, otherwise 'false'. This function
        /// does not return a dialog related index value in case the candidate name identifies an existing project, where 
        /// the <see cref="IsExistingProjectName(String,out int,out int)"/> variant would set the <c>displayIndex</c> value.
        /// </summary>
        /// <param name="name">Candidate name.</param>
        /// <returns>'true' if existing project name otherwise 'false'</returns>
        /// <example><code>
        /// if ( IsExistingProjectName( "a name" ) ) {}
        /// </code></example>
        private bool IsExistingProjectName(String name)
        {
            int displayIndex = -1;
            int documentIndex = -1;
            return IsExistingProjectName(name, out displayIndex, out documentIndex);
        }

        /// <summary>
        /// Return 'true' if name corresponds with an existing project whose 'BuildingType.Id', 'Schedule.Id', 'WeahterStation.Id', and the project latitude and longitude have identical values to the present
        /// state of the controller, otherwise 'false'.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="displayIndex"></param>
        /// <param name="documentIndex"></param>
        /// <returns>'true' if Project has identical 'BuildingType.Id' 'Schedule.Id', 'WeatherStation.Id', and the project latitude and longitude, otherwise 'false'</returns>
        private bool IsExistingProject(String name, out int displayIndex, out int documentIndex)
        {
            // The match requires the same name and also identical building type, schedule, weather
            // station and data year, and coordinates. Latitude and longitude are compared with
            // exact double equality against the constructor's model values.
            bool result = false;
            if (IsExistingProjectName(name, out displayIndex, out documentIndex))
            {
                Project p = Document.ExistingProjects.Project[documentIndex];
                if (p.BuildingType.Id == ProjectBuildingTypeId)
                    if (p.Schedule.Id == ProjectScheduleId)
                        if (p.Location.Latitude == ProjectLatitude && p.Location.Longitude == ProjectLongitude)
                            if (p.WeatherStation.Id == ProjectWeatherId && p.WeatherStation.DataYear == ProjectWeatherYear) result = true;
            }
            return result;
        }

        private bool IsExistingRunName(String name)
        {
            // Always false in new-project mode or without projects. Otherwise it checks the run
            // titles last fetched for the selected project, after normalizing whitespace and using
            // the CeaNaming comparer.
            bool result = false;

            if (Document.HasProjects())
            {
                if (Document.UseExistingProject)
                    result = RunNameSet.Contains(CeaNamingConvention.NormalizeWhiteSpace(name), CeaNaming);
            }
            
            return result;
        }
 
        /// <summary>
        /// Return 'true' if the project name already exists up to a change in case, in the selected set, otherwise false. If 'true' then the corrected name is returned in the 'corrected' parameter;
        /// the result is taken from the first match in the selected set.
        /// </summary>
        /// <param name="name">Candidate name.</param>
        /// <param name="allNames">Selected set of existing names.</param>
        /// <param name="corrected">Corrected name, case-adjusted and indexed with an integer, if necessary.</param>
        /// <returns>'true' if <paramref name="name"/> is distinct from all matches with the values in <paramref name="allNames"/>, otherwise <c>false</c>.</returns>
        private bool IsWronglyIndexedName(String name, IEnumerable<string> allNames, out String corrected)
        {
            // Applies only when the name carries an index (expected) and matching names exist. If
            // expected is not actual + 1, the suggestion is the root formatted with actual + 1.
            // For example, an expected index of 5 with an actual of 2 gives a suggestion formatted
            // with 3. Otherwise corrected stays equal to name.
            bool result = false;
            corrected = name;
            int expected, actual;
            String root = String.Empty;
            IOrderedEnumerable<String> matches = null;

            if (CeaNamingConvention.InEffect(name, out expected))
                if (CeaNamingConvention.FindMatches(allNames, name, out matches, out root, out actual))
                    if (expected != (actual + 1))
                    {
                        result = true;
                        corrected = CeaNamingConvention.FormatName(root, ++actual);
                    }

            return result;
        }

        /// <summary>
        /// The only Validating handler, reached through the many ValidateChildren calls in this
        /// form. Continue and the options tab are disabled first and re-enabled only if the checks
        /// reach the end. Invalid characters or a blank name return early, but existing-name and
        /// wrongly-indexed-name results only show a suggestion tooltip and still allow Continue.
        /// </summary>
        private void RunNameTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (SuppressValidation || SuppressServerSync) return;

            ContinueRunEnergySimulationButton.Enabled = false;
            tabControl1.TabPages[1].Enabled = false;

            SuppressValidation = true;

            //
            // Automatically purge absent glyphs as typed ...
            //
            RunNameTextBox.Text = SetOfAvailableGlyphs.RemoveAbsent(RunNameTextBox.Text);
            ProjectNameComboBox.Text = SetOfAvailableGlyphs.RemoveAbsent(ProjectNameComboBox.Text);

            SuppressValidation = false;

            bool isDoingBackgroundWork = (CeaApiGetProjectListBackgroundWorker.IsBusy || CeaApiListRunsBackgroundWorker.IsBusy);
            String correctedName = String.Empty;
            bool isRunNameToolTipShown = false;

            //
            // Run Name ... Invalid characters, or Existing Project Run Name ...
            //
            if (!RunNameTextBox.Enabled) {}
            else if (IsInvalidName(RunNameTextBox.Text))
            {
                // A blank run name disables Continue silently. The tooltip appears only when some
                // text exists.
                if (!String.IsNullOrWhiteSpace(RunNameTextBox.Text))
                {
                    ExistingNameToolTip.Hide(RunNameTextBox);
                    WronglyIndexedNameToolTip.Hide(RunNameTextBox);
                    ShowInvalidCharsTooltip_ForRunName();
                }
                return;
            }
            else
            {
                InvalidCharsInNameToolTip.Hide(RunNameTextBox);
                if (IsExistingRunName(RunNameTextBox.Text))
                {
                    correctedName = CeaNamingConvention.UniqueNameForSet(RunNames, RunNameTextBox.Text);
                    ShowExistingNameToolTip_ForRunName(correctedName);
                    isRunNameToolTipShown = true;
                }
                else if (IsWronglyIndexedName(RunNameTextBox.Text, RunNames, out correctedName))
                {
                    ShowWronglyIndexedNameToolTip_ForRunName(correctedName);
                    isRunNameToolTipShown = true;
                }
                else 
                { 
                    ExistingNameToolTip.Hide(RunNameTextBox); 
                    WronglyIndexedNameToolTip.Hide(RunNameTextBox);
                }
            }

            //
            // Project Name ... Invalid characters, or Existing project title ...
            //
            if (isRunNameToolTipShown || !NewProjectRadioButton.Checked) {}
            else if (IsInvalidName(ProjectNameComboBox.Text))
            {
                if (!String.IsNullOrWhiteSpace(ProjectNameComboBox.Text))
                {
                    ExistingNameToolTip.Hide(ProjectNameComboBox);
                    WronglyIndexedNameToolTip.Hide(ProjectNameComboBox);
                    ShowInvalidCharsTooltip_ForProjectName();
                }
                return;
            }
            else
            {
                InvalidCharsInNameToolTip.Hide(ProjectNameComboBox);
                if (IsExistingProjectName(ProjectNameComboBox.Text))
                {
                    //
                    // In case this method is invoked by the ValidateChildren call that originates from
                    // NewProjectRadioButton_CheckedChanged(...) method ...
                    //
                    correctedName = CeaNamingConvention.UniqueNameForSet(ExistingProjectNames, ProjectNameComboBox.Text);
                    ShowExistingNameToolTip_ForProjectName(correctedName);
                }
                else if (IsWronglyIndexedName(ProjectNameComboBox.Text, ExistingProjectNames, out correctedName))
                {
                    ShowWronglyIndexedNameToolTip_ForProjectName(correctedName);
                }
                else
                {
                    ExistingNameToolTip.Hide(ProjectNameComboBox);
                    WronglyIndexedNameToolTip.Hide(ProjectNameComboBox);
                }
            }

            // An index above 9 means the "select existing" entry is still selected, for example
            // after the full-list dialog was cancelled, so Continue stays disabled.
            if (ProjectNameComboBox.SelectedIndex > 9)  {}
            else
            {
                if (!NewProjectRadioButton.Checked) tabControl1.TabPages[1].Enabled = true;
                // Continue also waits for a loaded document, idle background workers and no
                // displayed warning.
                if (Document != null) if (!isDoingBackgroundWork) if (!IsWarningDisplayed) ContinueRunEnergySimulationButton.Enabled = true;
            }
        }

        /// <summary>
        /// Revalidates on every keystroke so tooltips and the Continue state track the text as it
        /// is typed.
        /// </summary>
        private void RunNameTextBox_TextChanged(object sender, EventArgs e)
        {
            this.ValidateChildren(ValidationConstraints.Enabled | ValidationConstraints.TabStop); 
        }

        /// <summary>
        /// The invalid-characters balloon is hidden as soon as the text becomes valid. Other
        /// tooltips are left to the validation pass.
        /// </summary>
        private void ProjectNameComboBox_TextChanged(object sender, EventArgs e)
        {
            if (IsValidName(ProjectNameComboBox.Text))
            {
                InvalidCharsInNameToolTip.Hide(ProjectNameComboBox);
            }
            this.ValidateChildren(ValidationConstraints.Enabled | ValidationConstraints.TabStop);
        }

        /// <summary>
        /// Keeps the last non-empty typed name as ProjectName in new-project mode. It later seeds
        /// UniqueNameForSet when the combo is refilled.
        /// </summary>
        private void ProjectNameComboBox_Validated(object sender, EventArgs e)
        {
            String name = ProjectNameComboBox.Text.Trim();
            if (!String.Empty.Equals(name))
                if (NewProjectRadioButton.Checked)
                    ProjectName = name;
        }

        /// <summary>
        /// Returning to the first tab re-runs validation so its balloons reappear. Leaving it hides
        /// the run name balloon, whose control is no longer visible.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (0 == tabControl1.SelectedIndex)
                this.ValidateChildren(ValidationConstraints.Enabled | ValidationConstraints.TabStop); // Non-client dialog behaviors
            else InvalidCharsInNameToolTip.Hide(RunNameTextBox);
        }

        private void RunEnergySimulationDialog_LocationChanged(object sender, EventArgs e)
        {
            this.ValidateChildren(ValidationConstraints.Enabled | ValidationConstraints.TabStop); // Non-client dialog behaviors 
        }

        /// <summary>
        /// Invoke the background worker to perform an http server
        /// request to populate the local 'Serialization.RunEnergySimulationDialogXml'.
        /// </summary>
        private void FetchExistingProjectsAsync()
        {
            // A second request while a fetch is running is ignored. The combo is disabled until
            // RunWorkerCompleted re-enables it, and the button is updated after RunWorkerAsync so
            // IsBusy is already true and the animated image shows.
            if (!CeaApiGetProjectListBackgroundWorker.IsBusy)
            {
                HideWarning();
                ProjectNameComboBox.Enabled = false;
                CeaApiGetProjectListBackgroundWorker.RunWorkerAsync();
                UpdateReloadExistingProjectsButton();
            }
        }

        /// <summary>
        /// Disables the run name box and Continue until the run titles arrive. If a fetch is
        /// already running no new one starts, and the box is re-enabled when the current one
        /// completes.
        /// </summary>
        private void FetchProjectRunNamesAndValidateAsync()
        {
            RunNameTextBox.Enabled = false;
            ContinueRunEnergySimulationButton.Enabled = false;
            if (!CeaApiListRunsBackgroundWorker.IsBusy)
                CeaApiListRunsBackgroundWorker.RunWorkerAsync(RunNameTextBox.Text);
        }

        #endregion

        private BasicHttpBinding BindingLongTimeout
        {
            get
            {
                if (_bindingLongTimeout == null) _bindingLongTimeout = XBasicHttpBinding.ConfigureForRunEnergySimulationDialog(new BasicHttpBinding(), (ServerUrl.ToLowerInvariant().StartsWith("https")));
                return _bindingLongTimeout;
            }
        }

        private BasicHttpBinding BindingShortTimeout
        {
            get
            {
                if (_bindingShortTimeout == null) _bindingShortTimeout = XBasicHttpBinding.ConfigureForCeaApiFromUserInterface(new BasicHttpBinding(), (ServerUrl.ToLowerInvariant().StartsWith("https")));
                return _bindingShortTimeout;
            }
        }

        /// <summary>
        /// Runs on the worker thread. Failure is either an exception or a non-empty error returned
        /// through the ref parameter. In both cases the warning event is marshalled to the UI
        /// thread with Invoke before returning false.
        /// </summary>
        private bool GetServerDocumentResponse(out String response)
        {
            bool isNoTransactionError = true;
            response = String.Empty;
            String error = String.Empty;
            try
            {
                GBS_oGetRunEnergySimulationDialogClient ws = new
                    GBS_oGetRunEnergySimulationDialogClient(BindingLongTimeout, new EndpointAddress(ServerUrl));
                response = ws.GBS_oGetRunEnergySimulationDialog(AccessKey, ref error, 
                    System.Globalization.CultureInfo.CurrentUICulture.ToString(), 
                    (int)BindingLongTimeout.MaxReceivedMessageSize);
            }
            catch { isNoTransactionError = false; }
            finally
            {
                if (!String.Empty.Equals(error)) isNoTransactionError = false;
                if (!isNoTransactionError) this.Invoke(OnWarningEvent, new object[2]);
            }
            return isNoTransactionError;
        }

        /// <summary>
        /// Requests the next page of projects, skipping nToSkip records the caller already holds.
        /// Failures are reported the same way as for the main document.
        /// </summary>
        private bool GetServerExistingProjectsPageResponse(int nToSkip, out String response)
        {
            bool isNoTransactionError = true;
            response = String.Empty;
            String error = String.Empty;
            try
            {
                GBS_oGetRunEnergySimulationDialogExistingProjectsPageClient ws = new
                    GBS_oGetRunEnergySimulationDialogExistingProjectsPageClient(BindingLongTimeout, new EndpointAddress(ServerUrl));
                response = ws.GBS_oGetRunEnergySimulationDialogExistingProjectsPage(AccessKey, ref error, 
                    System.Globalization.CultureInfo.CurrentUICulture.ToString(), nToSkip,
                    (int)BindingLongTimeout.MaxReceivedMessageSize);
            }
            catch { isNoTransactionError = false; }
            finally
            {
                if (!String.Empty.Equals(error)) isNoTransactionError = false;
                if (!isNoTransactionError) this.Invoke(OnWarningEvent, new object[2]);
            }
            return isNoTransactionError;
        }

        /// <summary>
        /// Unlike the other two requests, a failure here raises no warning; it only returns false,
        /// and the caller stops paging that project's bills.
        /// </summary>
        private bool GetServerUtilityDataPageResponse(int projectId, int nToSkip, out String response)
        {
            bool isNoTransactionError = true;
            response = String.Empty;
            String error = String.Empty;
            try
            {
                GBS_oGetRunEnergySimulationDialogUtilityDataPageClient ws = new
                    GBS_oGetRunEnergySimulationDialogUtilityDataPageClient(BindingLongTimeout, new EndpointAddress(ServerUrl));
                response = ws.GBS_oGetRunEnergySimulationDialogUtilityDataPage(AccessKey, ref error, 
                    System.Globalization.CultureInfo.CurrentUICulture.ToString(), nToSkip, projectId,
                    (int)BindingLongTimeout.MaxReceivedMessageSize);
            }
            catch { isNoTransactionError = false; }
            finally { if (!String.Empty.Equals(error)) isNoTransactionError = false; }
            return isNoTransactionError;
        }

        /// <summary>
        /// Deserializes the whole response into a dialog document. Any parse failure leaves doc
        /// null, raises the warning and returns false.
        /// </summary>
        private bool ParseServerDocumentResponse(String response, out RunEnergySimulationDialogXml doc)
        {
            doc = null;
            bool isNoError = true;
            try
            {
                using (StringReader sr = new StringReader(response))
                {
                    XmlReaderSettings readerSettings = new XmlReaderSettings();
                    using (XmlReader xr = XmlReader.Create(sr, readerSettings))
                    {
                        XmlSerializer ser = new XmlSerializer(typeof(RunEnergySimulationDialogXml));
                        doc = ser.Deserialize(xr) as RunEnergySimulationDialogXml;
                    }
                }
            } 
            catch
            {
                isNoError = false;
                this.Invoke(OnWarningEvent, new object[2]);
            }
            
            return isNoError;
        }

        /// <summary>
        /// Same deserialize-or-warn pattern, for a page of projects.
        /// </summary>
        private bool ParseServerExistingProjectResponse(String response, out ExistingProjects projects)
        {
            projects = null;
            bool isNoError = true;
            try
            {
                using (StringReader sr = new StringReader(response))
                {
                    XmlReaderSettings readerSettings = new XmlReaderSettings();
                    using (XmlReader xr = XmlReader.Create(sr, readerSettings))
                    {
                        XmlSerializer ser = new XmlSerializer(typeof(ExistingProjects));
                        projects = ser.Deserialize(xr) as ExistingProjects;
                    }
                }
            }
            catch
            {
                isNoError = false;
                this.Invoke(OnWarningEvent, new object[2]);
            }

            return isNoError;
        }

        /// <summary>
        /// Same deserialize-or-warn pattern, for a page of bills.
        /// </summary>
        private bool ParseServerUtilityDataResponse(String response, out UtilityData utilityData)
        {
            utilityData = null;
            bool isNoError = true;
            try
            {
                using (StringReader sr = new StringReader(response))
                {
                    XmlReaderSettings readerSettings = new XmlReaderSettings();
                    using (XmlReader xr = XmlReader.Create(sr, readerSettings))
                    {
                        XmlSerializer ser = new XmlSerializer(typeof(UtilityData));
                        utilityData = ser.Deserialize(xr) as UtilityData;
                    }
                }
            }
            catch
            {
                isNoError = false;
                this.Invoke(OnWarningEvent, new object[2]);
            }

            return isNoError;
        }

        /// <summary>
        /// Runs on the UI thread, either from Shown or after the fetch completes. It rebuilds the
        /// index and display lists, then decides which radio button to check. Validation is
        /// suppressed throughout and restored at the end.
        /// </summary>
        void UpdateProjectFormElementsAndCollections()
        {
            SuppressValidation = true;
            ClearProjectCollections();
            LoadProjectNamesIntoCollection();

            int existingIndex = -1;

            if (Document.HasProjects()) 
            if (!Document.UseExistingProject)
            {
                String matchingName;
                IOrderedEnumerable<String> matches;
                // In new-project mode, a server project whose name matches the model's project
                // name and whose settings all match the model switches the dialog to that existing
                // project. The first such match wins.
                if (CeaNamingConvention.FindMatches(ExistingProjectNames, ProjectName, out matches, out matchingName, out existingIndex))
                {
                    int displayIndex, documentIndex;
                    foreach (var m in matches)
                        if (IsExistingProject(m, out displayIndex, out documentIndex))
                        {
                            UseExistingProject = Document.UseExistingProject = true;
                            /// The following is true the first time we enter a Revit UI generation of this dialog ...
                            if (!Document.RefreshExistingProjects) Document.ExistingProjects.SelectedIndex = displayIndex;
                            break;
                        }
                }
            }
            
            // The existing-project option is available only when at least one project is
            // displayed. Setting Checked raises the radio CheckedChanged handlers, which
            // reconfigure the combo box.
            ExistingProjectRadioButton.Enabled = Document.HasProjectsDisplayed();
            ExistingProjectRadioButton.Checked = ExistingProjectRadioButton.Enabled && Document.UseExistingProject;
            NewProjectRadioButton.Checked = !ExistingProjectRadioButton.Checked;

            // The combo is loaded and the run-title fetch started explicitly here as well. This
            // covers the case where the existing option was already checked, so no CheckedChanged
            // event fired.
            if (ExistingProjectRadioButton.Checked) 
            {
                LoadProjectItemsIntoComboBox();
                this.Invoke(OnEnforceUniqueRunNameEvent, new object[2]);
            }
            if (NewProjectRadioButton.Checked) ProjectNameComboBox.Text = CeaNamingConvention.UniqueNameForSet( ExistingProjectNames, ProjectName );
            UpdateReloadExistingProjectsButton();

            // Once projects are loaded, a later Shown does not refetch unless LoadValuesForSubmit
            // sets the flag again.
            if (Document.HasProjects()) Document.RefreshExistingProjects = false;

            //
            // Views don't always get updated via form.Invoke(new MethodInvoker(...)), so show the form,
            // then tell it to update the tabs ...
            //
            tabControl1.Invalidate();
            SuppressValidation = false;
        }

        #region CEA API 
        /// <summary>
        /// Runs on the worker thread. It fetches the first document, then pages in the remaining
        /// projects and then each project's remaining bills. Paging stops at the first failed,
        /// unparsable or empty page, keeping whatever was gathered.
        /// </summary>
        private void CeaApiGetProjectListBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            String response = string.Empty;
            if (GetServerDocumentResponse(out response))
            {
                RunEnergySimulationDialogXml doc;
                if (ParseServerDocumentResponse(response, out doc))
                    if (Document == null) Document = doc; else XRunEnergySimulationDialogXml.Merge(Document, doc);
            }

            if (Document.HasNoProjects()) return;

            // Count is the server's total, and the array holds only the records received so far.
            // For example, with a total of 120 and 50 received, pages are requested with skip
            // values 50, then 50 plus the size of that page, and so on until 120 is reached.
            int nApiRecords = Document.ExistingProjects.Count;
            int nCurrentRecords = Document.ExistingProjects.Project.Length;
            if (nApiRecords > nCurrentRecords)
            {
                LinkedList<Project> linkedProjects = new LinkedList<Project>();
                while (nCurrentRecords < nApiRecords)
                    if (GetServerExistingProjectsPageResponse(nCurrentRecords, out response))
                    {
                        ExistingProjects p;
                        if (ParseServerExistingProjectResponse(response, out p))
                            if (p.HasProjects())
                            {
                                nCurrentRecords += p.Project.Length;
                                foreach (Project proj in p.Project)
                                    linkedProjects.AddLast(proj);
                            }
                            else break;
                        else break;
                    }
                    else break;
                int newProjectCount = linkedProjects.Count;
                int existingProjectCount = Document.ExistingProjects.ProjectCount();
                if (newProjectCount > 0)
                {
                    /// Move linked list contents to array ...
                    Project[] allProjects = new Project[(existingProjectCount + newProjectCount)];
                    Document.ExistingProjects.Project.CopyTo(allProjects, 0);
                    int idx = existingProjectCount;
                    foreach (Project p in linkedProjects) allProjects[idx++] = p;
                    Document.ExistingProjects.Project = allProjects;
                }
            }

            // Each project whose bill total exceeds the bills received is paged the same way,
            // keyed by its Id.
            foreach (Project p in Document.ExistingProjects.Project)
                if (p.UtilityData.Count > p.UtilityData.BillCount())
                {
                    nCurrentRecords = p.UtilityData.BillCount();
                    LinkedList<Bill> linkedBills = new LinkedList<Bill>();
                    while (nCurrentRecords < p.UtilityData.Count)
                        if (GetServerUtilityDataPageResponse(p.Id, nCurrentRecords, out response))
                        {
                            UtilityData u;
                            if (ParseServerUtilityDataResponse(response, out u))
                                if (u.HasBills())
                                {
                                    nCurrentRecords += u.Bill.Length;
                                    foreach (Bill bill in u.Bill) linkedBills.AddLast(bill);
                                }
                                else break;
                            else break;
                        }
                        else break;

                    int newBillCount = linkedBills.Count;
                    int existingBillCount = p.UtilityData.BillCount();
                    if (newBillCount > 0)
                    {
                        /// Move linked list contents to array ...
                        Bill[] allBills = new Bill[(existingBillCount + newBillCount)];
                        p.UtilityData.Bill.CopyTo(allBills, 0);
                        int idx = existingBillCount;
                        foreach (Bill b in linkedBills) allBills[idx++] = b;
                        p.UtilityData.Bill = allBills;
                    }
                }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork, so controls can be updated directly here.
        /// </summary>
        private void CeaApiGetProjectListBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            UpdateProjectFormElementsAndCollections();
            ProjectNameComboBox.Enabled = true;
            this.ValidateChildren(ValidationConstraints.Enabled | ValidationConstraints.TabStop);
        }

        /// <summary>
        /// Hides the reload tooltip and suppresses it until the mouse leaves the button.
        /// </summary>
        private void ReloadExistingProjectsButton_Click(object sender, EventArgs e)
        {
            SuppressReloadToolTip = true;
            ReloadExistingProjectsToolTip.Hide(ReloadExistingProjectsButton);
            FetchExistingProjectsAsync();
        }

        #endregion

        #region Button Events
        /// <summary>
        /// Only captures the selections; the button's DialogResult closes the dialog.
        /// </summary>
        private void CancelRunEnergySimulationButton_Click(object sender, EventArgs e)
        {
            LoadValuesForSubmit();
        }

        /// <summary>
        /// Only captures the selections; the button's DialogResult closes the dialog.
        /// </summary>
        private void ContinueRunEnergySimulationButton_Click(object sender, EventArgs e)
        {
            LoadValuesForSubmit();
        }

        /// <summary>
        /// The reload affordance counts as offered exactly when UpdateReloadExistingProjectsButton
        /// left an image on the button.
        /// </summary>
        private bool IsReloadDisplayed
        {
            get { return (ReloadExistingProjectsButton.Image != null); }
        }

        private bool SuppressReloadToolTip { get; set; }

        /// <summary>
        /// When set before the dialog is shown, no server request is made and name validation is
        /// skipped.
        /// </summary>
        public bool SuppressServerSync { get; set; }

        /// <summary>
        /// While a fetch runs, the "reloading" text is shown. Otherwise the reload hint appears
        /// only if the affordance is displayed.
        /// </summary>
        private void ReloadExistingProjectsButton_MouseHover(object sender, EventArgs e)
        {
            if (SuppressReloadToolTip) return;
            if (CeaApiGetProjectListBackgroundWorker.IsBusy)
                ReloadExistingProjectsToolTip.Show(global::RunEnergySimulationLib.RunEnergySimulationResource.ReloadingExistingProjectsToolTipText,
                    ReloadExistingProjectsButton, _ToolTipOffset);
            else if (IsReloadDisplayed) 
                ReloadExistingProjectsToolTip.Show(global::RunEnergySimulationLib.RunEnergySimulationResource.ReloadExistingProjectsToolTipText, 
                    ReloadExistingProjectsButton, _ToolTipOffset);
        }

        private void ReloadExistingProjectsButton_MouseLeave(object sender, EventArgs e)
        {
            SuppressReloadToolTip = false;
            ReloadExistingProjectsToolTip.Hide(ReloadExistingProjectsButton);
        }

        #endregion

        #region Warning Button Events
        /// <summary>
        /// Showing the warning image makes IsWarningDisplayed true. That keeps Continue disabled in
        /// validation and makes the reload affordance available.
        /// </summary>
        private void RunEnergySimulationDialog_OnWarningEvent(object sender, EventArgs e)
        {
            SuppressReloadToolTip = true;
            ReloadExistingProjectsToolTip.Hide(this);
            WarningImageButton.Image = global::RunEnergySimulationLib.RunEnergySimulationResource.warning_16;
        }

        private void HideWarning()
        {
            WarningImageButton.Image = null;
        }

        bool IsWarningDisplayed
        {
            get { return (WarningImageButton.Image != null); }
        }

        private void WarningImageButton_MouseHover(object sender, EventArgs e)
        {
            if (IsWarningDisplayed) WarningToolTip.Show(RunEnergySimulationResource.WarningToolTipText,
                    WarningImageButton, _ToolTipOffset);
        }

        private void WarningImageButton_MouseLeave(object sender, EventArgs e)
        {
            if (IsWarningDisplayed) WarningToolTip.Hide(WarningImageButton);
        }
        #endregion

        #region TabControl Events

        private void tabControl1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Alt) 
            {
                // The same StringFormat object was assigned to both group boxes in the
                // constructor, so changing its prefix mode affects both labels.
                LabelTextStringFormat.HotkeyPrefix = HotkeyPrefix.Show;
                this.Update();
            }
        }
        #endregion

        /// <summary>
        /// Built lazily from the short-timeout binding, server URL and access key. It serves as the
        /// name comparer and fetches run titles.
        /// </summary>
        private CeaNamingConvention CeaNaming
        {
            get
            {
                if (_naming == null) _naming = new CeaNamingConvention(BindingShortTimeout, ServerUrl, AccessKey);
                return _naming;
            }
        }

        /// <summary>
        /// Replaced wholesale when the run-title worker assigns _runNameSet. If that leaves it
        /// null, an empty set is created on the next access.
        /// </summary>
        private HashSet<string> RunNameSet
        {
            get
            {
                if (_runNameSet == null) _runNameSet = new HashSet<string>();
                return _runNameSet;
            }
        }

        public IEnumerable<string> RunNames
        {
            get
            {
                return RunNameSet;
            }
        }

        #region OnEnforceUniqueRunNameEvent
        /// <summary>
        /// Raised with Invoke when a project is selected. Its only subscriber starts the run-title
        /// fetch.
        /// </summary>
        public event EventHandler<EventArgs> OnEnforceUniqueRunNameEvent = null;

        private void RunEnergySimulationDialog_OnEnforceUniqueRunNameEvent(object sender, EventArgs e)
        {
            FetchProjectRunNamesAndValidateAsync();
        }

        #endregion

        /// <summary>
        /// Runs on the worker thread for the currently selected project. On success, the fetched
        /// titles become RunNameSet and the result is the argument text made unique among them. On
        /// failure, Result stays null.
        /// </summary>
        private void CeaApiListRunsBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            int selectedIndex = Document.ExistingProjects.GetIndexOfProjectLastSelected();
            var p = Document.ExistingProjects.DisplayedProjectList.ElementAt(selectedIndex);
            string name = e.Argument as string;
            if (CeaNaming.GetProjectRunTitlesUniqueSet(p.Id, out _runNameSet))
                e.Result = CeaNamingConvention.UniqueNameForSet(_runNameSet, name);
        }

        /// <summary>
        /// The run name is replaced only when a non-blank unique name came back. The box is
        /// re-enabled either way, and revalidation may re-enable Continue.
        /// </summary>
        private void CeaApiListRunsBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            String name = e.Result as String;
            if (!String.IsNullOrWhiteSpace(name)) RunNameTextBox.Text = name;
            RunNameTextBox.Enabled = true;
            this.ValidateChildren(ValidationConstraints.Enabled | ValidationConstraints.TabStop); 
        }

        /// <summary>
        /// Initialized before the constructor body runs, so the constructor can set its prefix mode
        /// and share it with the group boxes.
        /// </summary>
        private System.Drawing.StringFormat LabelTextStringFormat = new System.Drawing.StringFormat(System.Drawing.StringFormat.GenericDefault);
        private CeaNamingConvention _naming = null;
        private HashSet<String> _runNameSet = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Container that owns the tooltips created in InitializeComponent, which Dispose releases
        /// through it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button ContinueRunEnergySimulationButton;
        private System.Windows.Forms.Button CancelRunEnergySimulationButton;
        private System.Windows.Forms.TabPage GeneralTabPage;
        private System.Windows.Forms.TabPage OptionsTabPage;
        private System.Windows.Forms.GroupBox ProjectSettingsGroupBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TextBox ProjectLocationTextBox;
        private System.Windows.Forms.TextBox ProjectBuildingTypeTextBox;
        private System.Windows.Forms.TextBox ProjectScheduleTextBox;
        private System.Windows.Forms.Label ProjectBuildingTypeTextBoxLabel;
        private System.Windows.Forms.Label ProjectScheduleTextBoxLabel;
        private System.Windows.Forms.Label ProjectLocationTextBoxLabel;
        private System.Windows.Forms.GroupBox UtilityDataWeatherPeriodGroupBox;
        private System.Windows.Forms.ComboBox UtilityDataWeatherPeriodComboBox;
        private System.Windows.Forms.GroupBox GbsProjectGroupBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.RadioButton NewProjectRadioButton;
        private System.Windows.Forms.CustomTabControl tabControl1;
        private System.Windows.Forms.ComboBox ProjectNameComboBox;
        private System.Windows.Forms.CheckBox UpdateRevitModelCheckBox;
        public System.Windows.Forms.TextBox RunNameTextBox;
        private System.Windows.Forms.ToolTip InvalidCharsInNameToolTip;
        private System.Windows.Forms.RadioButton ExistingProjectRadioButton;
        private System.Windows.Forms.CustomImageButton ReloadExistingProjectsButton;
        private System.ComponentModel.BackgroundWorker CeaApiGetProjectListBackgroundWorker;
        private System.Windows.Forms.ToolTip ReloadExistingProjectsToolTip;
        private System.Windows.Forms.CustomImageButton WarningImageButton;
        private System.Windows.Forms.ToolTip WarningToolTip;
        private System.Windows.Forms.BorderlessGroupBox RunNameGroupBox;
        private System.Windows.Forms.BorderlessGroupBox ProjectNameGroupBox;
        private System.ComponentModel.BackgroundWorker CeaApiListRunsBackgroundWorker;
        private System.Windows.Forms.ToolTip ExistingNameToolTip;
        private System.Windows.Forms.ToolTip WronglyIndexedNameToolTip;

        /// <summary>
        /// Disposing the container releases the tooltip components registered with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls, and wires every event handler used above. New-project
        /// mode is checked by default. Continue carries DialogResult OK and is the AcceptButton,
        /// and Cancel carries DialogResult Cancel and is the CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RunEnergySimulationDialog));
            System.Drawing.StringFormat runNameStringFormat = new System.Drawing.StringFormat();
            System.Drawing.StringFormat projectNameStringFormat = new System.Drawing.StringFormat();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ContinueRunEnergySimulationButton = new System.Windows.Forms.Button();
            this.CancelRunEnergySimulationButton = new System.Windows.Forms.Button();
            this.InvalidCharsInNameToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.CeaApiGetProjectListBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.ReloadExistingProjectsToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.WarningToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.CeaApiListRunsBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.tabControl1 = new System.Windows.Forms.CustomTabControl();
            this.GeneralTabPage = new System.Windows.Forms.TabPage();
            this.RunNameGroupBox = new System.Windows.Forms.BorderlessGroupBox(this.components);
            this.RunNameTextBox = new System.Windows.Forms.TextBox();
            this.GbsProjectGroupBox = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.ExistingProjectRadioButton = new System.Windows.Forms.RadioButton();
            this.NewProjectRadioButton = new System.Windows.Forms.RadioButton();
            this.ReloadExistingProjectsButton = new System.Windows.Forms.CustomImageButton();
            this.WarningImageButton = new System.Windows.Forms.CustomImageButton();
            this.ProjectNameGroupBox = new System.Windows.Forms.BorderlessGroupBox(this.components);
            this.ProjectNameComboBox = new System.Windows.Forms.ComboBox();
            this.OptionsTabPage = new System.Windows.Forms.TabPage();
            this.UtilityDataWeatherPeriodGroupBox = new System.Windows.Forms.GroupBox();
            this.UtilityDataWeatherPeriodComboBox = new System.Windows.Forms.ComboBox();
            this.ProjectSettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.UpdateRevitModelCheckBox = new System.Windows.Forms.CheckBox();
            this.ProjectLocationTextBox = new System.Windows.Forms.TextBox();
            this.ProjectBuildingTypeTextBox = new System.Windows.Forms.TextBox();
            this.ProjectScheduleTextBox = new System.Windows.Forms.TextBox();
            this.ProjectBuildingTypeTextBoxLabel = new System.Windows.Forms.Label();
            this.ProjectScheduleTextBoxLabel = new System.Windows.Forms.Label();
            this.ProjectLocationTextBoxLabel = new System.Windows.Forms.Label();
            this.ExistingNameToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.WronglyIndexedNameToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.GeneralTabPage.SuspendLayout();
            this.RunNameGroupBox.SuspendLayout();
            this.GbsProjectGroupBox.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReloadExistingProjectsButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WarningImageButton)).BeginInit();
            this.ProjectNameGroupBox.SuspendLayout();
            this.OptionsTabPage.SuspendLayout();
            this.UtilityDataWeatherPeriodGroupBox.SuspendLayout();
            this.ProjectSettingsGroupBox.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.ContinueRunEnergySimulationButton, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.CancelRunEnergySimulationButton, 2, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // ContinueRunEnergySimulationButton
            // 
            this.ContinueRunEnergySimulationButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.ContinueRunEnergySimulationButton, "ContinueRunEnergySimulationButton");
            this.ContinueRunEnergySimulationButton.Name = "ContinueRunEnergySimulationButton";
            this.ContinueRunEnergySimulationButton.Text = RunEnergySimulationResource.ContinueButtonText;
            this.ContinueRunEnergySimulationButton.UseVisualStyleBackColor = true;
            this.ContinueRunEnergySimulationButton.Click += new System.EventHandler(this.ContinueRunEnergySimulationButton_Click);
            // 
            // CancelRunEnergySimulationButton
            // 
            this.CancelRunEnergySimulationButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.CancelRunEnergySimulationButton, "CancelRunEnergySimulationButton");
            this.CancelRunEnergySimulationButton.Name = "CancelRunEnergySimulationButton";
            this.CancelRunEnergySimulationButton.Text = RunEnergySimulationResource.CancelButtonText;
            this.CancelRunEnergySimulationButton.UseVisualStyleBackColor = true;
            this.CancelRunEnergySimulationButton.Click += new System.EventHandler(this.CancelRunEnergySimulationButton_Click);
            // 
            // InvalidCharsInNameToolTip
            // 
            this.InvalidCharsInNameToolTip.IsBalloon = true;
            this.InvalidCharsInNameToolTip.ToolTipTitle = RunEnergySimulationResource.InvalidNameTooltipTitle;
            // 
            // CeaApiGetProjectListBackgroundWorker
            // 
            this.CeaApiGetProjectListBackgroundWorker.WorkerSupportsCancellation = true;
            this.CeaApiGetProjectListBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.CeaApiGetProjectListBackgroundWorker_DoWork);
            this.CeaApiGetProjectListBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.CeaApiGetProjectListBackgroundWorker_RunWorkerCompleted);
            // 
            // ReloadExistingProjectsToolTip
            // 
            this.ReloadExistingProjectsToolTip.AutomaticDelay = 1000;
            // 
            // CeaApiListRunsBackgroundWorker
            // 
            this.CeaApiListRunsBackgroundWorker.WorkerSupportsCancellation = true;
            this.CeaApiListRunsBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.CeaApiListRunsBackgroundWorker_DoWork);
            this.CeaApiListRunsBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.CeaApiListRunsBackgroundWorker_RunWorkerCompleted);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.GeneralTabPage);
            this.tabControl1.Controls.Add(this.OptionsTabPage);
            this.tabControl1.DisplayStyleProvider.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.tabControl1.DisplayStyleProvider.BorderColorHot = System.Drawing.SystemColors.ControlDark;
            this.tabControl1.DisplayStyleProvider.BorderColorSelected = System.Drawing.Color.FromArgb(132, 130, 132);
            this.tabControl1.DisplayStyleProvider.CloserColor = System.Drawing.Color.DarkGray;
            this.tabControl1.DisplayStyleProvider.FocusColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabControl1.DisplayStyleProvider.FocusTrack = true;
            this.tabControl1.DisplayStyleProvider.HotTrack = true;
            this.tabControl1.DisplayStyleProvider.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabControl1.DisplayStyleProvider.Opacity = 1F;
            this.tabControl1.DisplayStyleProvider.Overlap = 0;
            this.tabControl1.DisplayStyleProvider.Padding = new System.Drawing.Point(6, 3);
            this.tabControl1.DisplayStyleProvider.Radius = 2;
            this.tabControl1.DisplayStyleProvider.ShowTabCloser = false;
            this.tabControl1.DisplayStyleProvider.TextColor = System.Drawing.SystemColors.ControlText;
            this.tabControl1.DisplayStyleProvider.TextColorDisabled = System.Drawing.SystemColors.ControlDark;
            this.tabControl1.DisplayStyleProvider.TextColorSelected = System.Drawing.SystemColors.ControlText;
            this.tabControl1.HotTrack = true;
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tabControl1_KeyDown);
            // 
            // GeneralTabPage
            // 
            this.GeneralTabPage.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.GeneralTabPage.Controls.Add(this.RunNameGroupBox);
            this.GeneralTabPage.Controls.Add(this.GbsProjectGroupBox);
            resources.ApplyResources(this.GeneralTabPage, "GeneralTabPage");
            this.GeneralTabPage.Name = "GeneralTabPage";
            this.GeneralTabPage.Text = RunEnergySimulationResource.GeneralTabTitle;
            // 
            // RunNameGroupBox
            // 
            this.RunNameGroupBox.Controls.Add(this.RunNameTextBox);
            this.RunNameGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.RunNameGroupBox, "RunNameGroupBox");
            this.RunNameGroupBox.Name = "RunNameGroupBox";
            runNameStringFormat.Alignment = System.Drawing.StringAlignment.Near;
            runNameStringFormat.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            runNameStringFormat.LineAlignment = System.Drawing.StringAlignment.Near;
            runNameStringFormat.Trimming = System.Drawing.StringTrimming.Character;
            this.RunNameGroupBox.StringFormat = runNameStringFormat;
            this.RunNameGroupBox.TabStop = false;
            // 
            // RunNameTextBox
            // 
            resources.ApplyResources(this.RunNameTextBox, "RunNameTextBox");
            this.RunNameTextBox.Name = "RunNameTextBox";
            this.RunNameTextBox.TextChanged += new System.EventHandler(this.RunNameTextBox_TextChanged);
            this.RunNameTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.RunNameTextBox_Validating);
            // 
            // GbsProjectGroupBox
            // 
            this.GbsProjectGroupBox.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.GbsProjectGroupBox, "GbsProjectGroupBox");
            this.GbsProjectGroupBox.Name = "GbsProjectGroupBox";
            this.GbsProjectGroupBox.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.ExistingProjectRadioButton, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.NewProjectRadioButton, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.ReloadExistingProjectsButton, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.WarningImageButton, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.ProjectNameGroupBox, 0, 2);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // ExistingProjectRadioButton
            // 
            resources.ApplyResources(this.ExistingProjectRadioButton, "ExistingProjectRadioButton");
            this.ExistingProjectRadioButton.Name = "ExistingProjectRadioButton";
            this.ExistingProjectRadioButton.Text = RunEnergySimulationResource.ExistingProjectRadioButtonText;
            this.ExistingProjectRadioButton.UseVisualStyleBackColor = true;
            this.ExistingProjectRadioButton.CheckedChanged += new System.EventHandler(this.ExistingProjectRadioButton_CheckedChanged);
            // 
            // NewProjectRadioButton
            // 
            resources.ApplyResources(this.NewProjectRadioButton, "NewProjectRadioButton");
            this.NewProjectRadioButton.Checked = true;
            this.NewProjectRadioButton.Name = "NewProjectRadioButton";
            this.NewProjectRadioButton.TabStop = true;
            this.NewProjectRadioButton.Text = RunEnergySimulationResource.NewProjectRadioButtonText;
            this.NewProjectRadioButton.UseVisualStyleBackColor = true;
            this.NewProjectRadioButton.CheckedChanged += new System.EventHandler(this.NewProjectRadioButton_CheckedChanged);
            // 
            // ReloadExistingProjectsButton
            // 
            resources.ApplyResources(this.ReloadExistingProjectsButton, "ReloadExistingProjectsButton");
            this.ReloadExistingProjectsButton.BackColor = System.Drawing.Color.Transparent;
            this.ReloadExistingProjectsButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ReloadExistingProjectsButton.ErrorImage = RunEnergySimulationResource.update_16;
            this.ReloadExistingProjectsButton.Image = RunEnergySimulationResource.update_16;
            this.ReloadExistingProjectsButton.InitialImage = RunEnergySimulationResource.update_16;
            this.ReloadExistingProjectsButton.Name = "ReloadExistingProjectsButton";
            this.ReloadExistingProjectsButton.TabStop = false;
            this.ReloadExistingProjectsButton.Click += new System.EventHandler(this.ReloadExistingProjectsButton_Click);
            this.ReloadExistingProjectsButton.MouseLeave += new System.EventHandler(this.ReloadExistingProjectsButton_MouseLeave);
            this.ReloadExistingProjectsButton.MouseHover += new System.EventHandler(this.ReloadExistingProjectsButton_MouseHover);
            // 
            // WarningImageButton
            // 
            resources.ApplyResources(this.WarningImageButton, "WarningImageButton");
            this.WarningImageButton.BackColor = System.Drawing.Color.Transparent;
            this.WarningImageButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.WarningImageButton.ErrorImage = RunEnergySimulationResource.warning_16;
            this.WarningImageButton.Image = RunEnergySimulationResource.warning_16;
            this.WarningImageButton.InitialImage = RunEnergySimulationResource.warning_16;
            this.WarningImageButton.Name = "WarningImageButton";
            this.WarningImageButton.TabStop = false;
            this.WarningImageButton.MouseLeave += new System.EventHandler(this.WarningImageButton_MouseLeave);
            this.WarningImageButton.MouseHover += new System.EventHandler(this.WarningImageButton_MouseHover);
            // 
            // ProjectNameGroupBox
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.ProjectNameGroupBox, 3);
            this.ProjectNameGroupBox.Controls.Add(this.ProjectNameComboBox);
            resources.ApplyResources(this.ProjectNameGroupBox, "ProjectNameGroupBox");
            this.ProjectNameGroupBox.Name = "ProjectNameGroupBox";
            projectNameStringFormat.Alignment = System.Drawing.StringAlignment.Near;
            projectNameStringFormat.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            projectNameStringFormat.LineAlignment = System.Drawing.StringAlignment.Near;
            projectNameStringFormat.Trimming = System.Drawing.StringTrimming.Character;
            this.ProjectNameGroupBox.StringFormat = projectNameStringFormat;
            this.ProjectNameGroupBox.TabStop = false;
            // 
            // ProjectNameComboBox
            // 
            resources.ApplyResources(this.ProjectNameComboBox, "ProjectNameComboBox");
            this.ProjectNameComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.ProjectNameComboBox.FormattingEnabled = true;
            this.ProjectNameComboBox.Name = "ProjectNameComboBox";
            this.ProjectNameComboBox.SelectionChangeCommitted += new System.EventHandler(this.ProjectNameComboBox_SelectionChangeCommitted);
            this.ProjectNameComboBox.TextChanged += new System.EventHandler(this.ProjectNameComboBox_TextChanged);
            this.ProjectNameComboBox.Validated += new System.EventHandler(this.ProjectNameComboBox_Validated);
            // 
            // OptionsTabPage
            // 
            this.OptionsTabPage.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.OptionsTabPage.Controls.Add(this.UtilityDataWeatherPeriodGroupBox);
            this.OptionsTabPage.Controls.Add(this.ProjectSettingsGroupBox);
            resources.ApplyResources(this.OptionsTabPage, "OptionsTabPage");
            this.OptionsTabPage.Name = "OptionsTabPage";
            this.OptionsTabPage.Text = RunEnergySimulationResource.OptionsTabTitle;
            // 
            // UtilityDataWeatherPeriodGroupBox
            // 
            this.UtilityDataWeatherPeriodGroupBox.Controls.Add(this.UtilityDataWeatherPeriodComboBox);
            resources.ApplyResources(this.UtilityDataWeatherPeriodGroupBox, "UtilityDataWeatherPeriodGroupBox");
            this.UtilityDataWeatherPeriodGroupBox.Name = "UtilityDataWeatherPeriodGroupBox";
            this.UtilityDataWeatherPeriodGroupBox.TabStop = false;
            // 
            // UtilityDataWeatherPeriodComboBox
            // 
            this.UtilityDataWeatherPeriodComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UtilityDataWeatherPeriodComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.UtilityDataWeatherPeriodComboBox, "UtilityDataWeatherPeriodComboBox");
            this.UtilityDataWeatherPeriodComboBox.Name = "UtilityDataWeatherPeriodComboBox";
            this.UtilityDataWeatherPeriodComboBox.SelectionChangeCommitted += new System.EventHandler(this.UtilityDataWeatherPeriodComboBox_SelectionChangeCommitted);
            // 
            // ProjectSettingsGroupBox
            // 
            this.ProjectSettingsGroupBox.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.ProjectSettingsGroupBox, "ProjectSettingsGroupBox");
            this.ProjectSettingsGroupBox.Name = "ProjectSettingsGroupBox";
            this.ProjectSettingsGroupBox.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.UpdateRevitModelCheckBox, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.ProjectLocationTextBox, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.ProjectBuildingTypeTextBox, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.ProjectScheduleTextBox, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.ProjectBuildingTypeTextBoxLabel, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.ProjectScheduleTextBoxLabel, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.ProjectLocationTextBoxLabel, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // UpdateRevitModelCheckBox
            // 
            resources.ApplyResources(this.UpdateRevitModelCheckBox, "UpdateRevitModelCheckBox");
            this.tableLayoutPanel2.SetColumnSpan(this.UpdateRevitModelCheckBox, 2);
            this.UpdateRevitModelCheckBox.Name = "UpdateRevitModelCheckBox";
            this.UpdateRevitModelCheckBox.Text = RunEnergySimulationResource.UpdateRevitModelCheckBoxText;
            this.UpdateRevitModelCheckBox.UseVisualStyleBackColor = true;
            // 
            // ProjectLocationTextBox
            // 
            resources.ApplyResources(this.ProjectLocationTextBox, "ProjectLocationTextBox");
            this.ProjectLocationTextBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ProjectLocationTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ProjectLocationTextBox.Name = "ProjectLocationTextBox";
            this.ProjectLocationTextBox.ReadOnly = true;
            // 
            // ProjectBuildingTypeTextBox
            // 
            resources.ApplyResources(this.ProjectBuildingTypeTextBox, "ProjectBuildingTypeTextBox");
            this.ProjectBuildingTypeTextBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ProjectBuildingTypeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ProjectBuildingTypeTextBox.Name = "ProjectBuildingTypeTextBox";
            this.ProjectBuildingTypeTextBox.ReadOnly = true;
            // 
            // ProjectScheduleTextBox
            // 
            resources.ApplyResources(this.ProjectScheduleTextBox, "ProjectScheduleTextBox");
            this.ProjectScheduleTextBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ProjectScheduleTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ProjectScheduleTextBox.Name = "ProjectScheduleTextBox";
            this.ProjectScheduleTextBox.ReadOnly = true;
            // 
            // ProjectBuildingTypeTextBoxLabel
            // 
            resources.ApplyResources(this.ProjectBuildingTypeTextBoxLabel, "ProjectBuildingTypeTextBoxLabel");
            this.ProjectBuildingTypeTextBoxLabel.Name = "ProjectBuildingTypeTextBoxLabel";
            // 
            // ProjectScheduleTextBoxLabel
            // 
            resources.ApplyResources(this.ProjectScheduleTextBoxLabel, "ProjectScheduleTextBoxLabel");
            this.ProjectScheduleTextBoxLabel.Name = "ProjectScheduleTextBoxLabel";
            // 
            // ProjectLocationTextBoxLabel
            // 
            resources.ApplyResources(this.ProjectLocationTextBoxLabel, "ProjectLocationTextBoxLabel");
            this.ProjectLocationTextBoxLabel.Name = "ProjectLocationTextBoxLabel";
            // 
            // ExistingNameToolTip
            // 
            this.ExistingNameToolTip.IsBalloon = true;
            this.ExistingNameToolTip.ToolTipTitle = RunEnergySimulationResource.ExistingNameTooltipTitle;
            // 
            // WronglyIndexedNameToolTip
            // 
            this.WronglyIndexedNameToolTip.IsBalloon = true;
            this.WronglyIndexedNameToolTip.ToolTipTitle = RunEnergySimulationResource.WronglyIndexedNameToolTipTitle;
            // 
            // RunEnergySimulationDialog
            // 
            this.AcceptButton = this.ContinueRunEnergySimulationButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelRunEnergySimulationButton;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RunEnergySimulationDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Shown += new System.EventHandler(this.RunEnergySimulationDialog_Shown);
            this.LocationChanged += new System.EventHandler(this.RunEnergySimulationDialog_LocationChanged);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.GeneralTabPage.ResumeLayout(false);
            this.RunNameGroupBox.ResumeLayout(false);
            this.RunNameGroupBox.PerformLayout();
            this.GbsProjectGroupBox.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReloadExistingProjectsButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WarningImageButton)).EndInit();
            this.ProjectNameGroupBox.ResumeLayout(false);
            this.OptionsTabPage.ResumeLayout(false);
            this.UtilityDataWeatherPeriodGroupBox.ResumeLayout(false);
            this.ProjectSettingsGroupBox.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
