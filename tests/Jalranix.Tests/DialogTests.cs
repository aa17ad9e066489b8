/*
 * Drives the add-in's WinForms dialogs in code: controls are looked up by name, set and clicked,
 * and then the dialog's getters are checked. Modal dialogs are reached through WhenShown, which
 * must be armed before the blocking call. The SyncFamilies test also changes the prerequisites
 * path in the current user's registry and restores it in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Jalranix.ZALRERIO;
using Jalranix.ZALRERIO.Commands.UtilCommands.UI;
using Jalranix.ZALRERIO.Config;
using Jalranix.ZALRERIO.ProjectData;
using Xunit;

namespace Jalranix.Tests
{
    /// <summary>The WinForms screens, shown under xvfb.</summary>
    public class DialogTests
    {
        /// <summary>
        /// Looks up a direct child control by name; a missing name gives null, and a control of
        /// another type gives an InvalidCastException.
        /// </summary>
        static T Control<T>(Control form, string name) where T : Control => (T)form.Controls[name];

        [Fact]
        public void Positioning_ShowsTheHighestUsedNumberAndTakesTheTypedStart()
        {
            var model = new PrecastModel();
            model.Change(() =>
            {
                // Three SDW walls: numbers 7 and 9 on Ground, and 30 on Upper.
                foreach (var (level, number) in new[] { (model.Ground, 7), (model.Ground, 9), (model.Upper, 30) })
                {
                    var wall = Wall.Create(model.Doc, Line.CreateBound(new XYZ(0, 5, 0), new XYZ(4, 5, 0)), level.Id, true);
                    wall.AddParameter("ProductType", StorageType.String).Set("SDW");
                    wall.AddParameter("PositionNumber", StorageType.Integer).Set(number);
                }
            });
            var walls = ItProjectData.Instance(model.Doc).getProjData(ProductType.SDW);
            // Start entries per level: Ground starts at 100 and Upper at 200.
            walls.startPositionsNumber2.Add(Tuple.Create(model.Ground.Name, 0.0, 100, false));
            walls.startPositionsNumber2.Add(Tuple.Create(model.Upper.Name, 12.0, 200, false));

            using (var dialog = new ItDlgPositioning(model.Doc))
            {
                dialog.Show();
                // Selecting SDW fills the fields; 9 and 100 are Ground's highest number and start,
                // so Upper's 30 and 200 are not what is shown.
                Control<ComboBox>(dialog, "cboElementType").SelectedIndex = (int)ElemType.SDW;
                Assert.Equal("9", Control<TextBox>(dialog, "txtMaxPosNo").Text);
                Assert.Equal("100", Control<TextBox>(dialog, "txtPosNo").Text);

                Control<TextBox>(dialog, "txtPosNo").Text = "12a";
                // Text that is not a whole number gives int.MaxValue.
                Assert.Equal(int.MaxValue, dialog.getStartPosNo());
                Control<TextBox>(dialog, "txtPosNo").Text = "15";
                Control<CheckBox>(dialog, "chkShift").Checked = false;

                Assert.Equal(ElemType.SDW, dialog.getElementType());
                Assert.Equal(15, dialog.getStartPosNo());
                Assert.False(dialog.move);
            }
        }

        /// <summary>Runs act on the first open form of type T once the modal loop shows it.</summary>
        static void WhenShown<T>(Action<T> act) where T : Form
        {
            // A WinForms timer ticks on the UI thread, so it also runs inside the modal loop of a
            // dialog opened after it is started; each tick looks for a visible form of type T.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                // Stopped and disposed before act, so act runs only once.
                timer.Stop();
                timer.Dispose();
                act(form);
            };
            timer.Start();
        }

        [Fact]
        public void ResetDatastores_GivesTheGuidsOfTheTickedStores()
        {
            WhenShown<ResetDatastores>(form =>
            {
                Control<CheckBox>(form, "ckConfig").Checked = true;
                Control<CheckBox>(form, "ckElement").Checked = true;
                Control<Button>(form, "bnOk").PerformClick();
            });

            // Blocks while the dialog is shown; the timer armed above ticks and clicks OK.
            List<Guid> guids = ResetDatastores.GetDatastoreGuidToRemove();

            // The two ticked stores give the config guid, then the ItBase guid.
            Assert.Equal(new[] { ItConfigData.guid, ItBase.guid }, guids);
        }

        [Fact]
        public void ResetDatastores_Cancelled_GivesNull()
        {
            WhenShown<ResetDatastores>(form =>
            {
                Control<CheckBox>(form, "ckAll").Checked = true;
                Control<Button>(form, "bnCancel").PerformClick();
            });

            // Cancel gives null even with every store ticked.
            Assert.Null(ResetDatastores.GetDatastoreGuidToRemove());
        }

        [Fact]
        public void SyncFamilies_ShowsTheFolder_AndTheFolderInTheRegistryIsWhereFamiliesAreLooked()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(folder, "Annotations"));
            // Kept so that finally can put back the user's registry value, or delete it if there
            // was none.
            string before = ItGlobals.getPrerequisitesPathFromRegistry();
            try
            {
                Assert.True(ItGlobals.setPrerequisitesPathToRegistry(folder));
                // The families path for a group ends with a separator, so appending x gives
                // folder/Annotations/x.
                Assert.Equal(Path.Combine(folder, "Annotations", "x"), FamiliesProvider.GetFamiliesPath(FamilyGroup.Annotations) + "x");
                // An Annotations folder with no family file does not count as valid content.
                Assert.False(FamiliesProvider.ValidateContentFolder(folder));
                File.WriteAllText(Path.Combine(folder, "Annotations", "Tag" + FamiliesProvider.RevitFamilyExtension), "Category=GenericAnnotation\nTag");
                Assert.True(FamiliesProvider.ValidateContentFolder(folder));

                using (var dialog = new DlgSyncFamilies("Families", "The families are here:", FamiliesProvider.GetFamiliesPath(FamilyGroup.None)))
                {
                    dialog.Show();
                    // The link shows the prerequisites folder with a trailing separator.
                    Assert.Equal(folder + Path.DirectorySeparatorChar, Control<LinkLabel>(dialog, "lblLink").Text);
                    Assert.False(dialog.ControlBox);
                    Control<Button>(dialog, "cmdOk").PerformClick();
                    Assert.False(dialog.Visible);
                }
            }
            finally
            {
                if (before != null)
                    ItGlobals.setPrerequisitesPathToRegistry(before);
                else
                    using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(ItGlobals.RegistryKey, true))
                        key?.DeleteValue(ItGlobals.PrerequisitesPathValue, false);
            }
        }
    }
}
