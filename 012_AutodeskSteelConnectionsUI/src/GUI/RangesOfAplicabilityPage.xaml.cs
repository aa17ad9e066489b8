/*
 * Hosts the ranges-of-applicability editor. The constructor sets the converter's document, binds
 * the page to the ranges data and the range list to its list data, and builds a debug panel when a
 * Revit debug mode is set. That panel is added as an extra grid column once the grid loads.
 * Choosing an input member tab records it as the driver, sends its id to the parent window and
 * flashes the tab contents.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Autodesk.AdvanceSteel.ApplicabilityRanges;
using Autodesk.SteelConnectionsUI.GUI;
using Autodesk.UI.Windows;
using Autodesk.Revit.DB;
using Autodesk.SteelConnectionsUI.GUI.RangesOfApplicability;

namespace Autodesk.SteelConnectionsUI.GUI
{
    /// <summary>
    /// Interaction logic for RangesOfAplicabilityPage.xaml
    /// </summary>
    public partial class RangesOfAplicabilityPage : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Window that gets the highlight message when an input member tab is chosen; it is
        /// assigned after construction.
        /// </summary>
        public IntPtr ParentWinHandle { get; internal set; }

        public RangesOfAplicabilityPage(Document doc, RangesOfApplicabilityDataUI rangesDataUI)
        {
            // Set before InitializeComponent, ahead of any bindings the XAML creates.
            ParamUnitConverter.CurrentDocument = doc;
            InitializeComponent();

            this.DataContext = rangesDataUI;

            RangeList.DataContext = rangesDataUI.RangesListData;

            bool bDebugUI = Autodesk.Revit.ApplicationServices.Application.IsDebugModeSet("StructuralConnection_EnableEditRangesDebugUI");
            if (bDebugUI)
            {
                _uiDebugPage = new RangesOfApplicabilityDebugUI(doc, rangesDataUI);
            }
        }

        public RangesOfApplicabilityDebugUI _uiDebugPage;
        /// <summary>
        /// Keeps the debug page from being added twice if the grid's Loaded event fires again.
        /// </summary>
        private bool bInited;

        /// <summary>
        /// Adds a column as wide as the debug page and places the page in that last column.
        /// </summary>
        private void LoadDebugUI()
        {
            if (_uiDebugPage != null && bInited == false)
            {
                RangesParametersGrid.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition()
                {
                    Width = new System.Windows.GridLength(_uiDebugPage.Width)
                });
                RangesParametersGrid.Children.Add(_uiDebugPage);
                System.Windows.Controls.Grid.SetColumn(_uiDebugPage, RangesParametersGrid.ColumnDefinitions.Count - 1);
                RangesParametersGrid.UpdateLayout();

                bInited = true;
            }
        }

        private void InputMembersTabCtl_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The OriginalSource check ignores SelectionChanged events bubbling up from selectors
            // nested inside the tabs, which raise the same routed event.
            if (e != null && e.OriginalSource == InputMembersTabCtl && e.AddedItems.Count > 0)
            {
                if (e.AddedItems[0] is InputMemberData inputMember)
                {
                    inputMember.Parent.parent.InputMembersDataContext.DriverIdx = inputMember.InputMemberNumber;
                    // The member's id goes in the last argument, and the other message argument is
                    // zero.
                    NativeMethods.SendMessage(ParentWinHandle, (uint)1026/*_ASD_DOCMGR_HIGHLIGHT_NEEDED - [ASMSG+2]*/, IntPtr.Zero, new IntPtr(inputMember.InputMemberId.Value/*hsMain*/));
                    FlashTabControlContents();
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Starts the BackgroundFlashAnimation storyboard from the tab control's resources on the
        /// first Border in its visual tree. It does nothing if either one is missing.
        /// </summary>
        private void FlashTabControlContents()
        {
            if (InputMembersTabCtl.Resources["BackgroundFlashAnimation"] is System.Windows.Media.Animation.Storyboard storyBoard)
            {
                var border = WindowsUtils.FindVisualChild<Border>(InputMembersTabCtl);
                if (border != null)
                {
                    System.Windows.Media.Animation.Storyboard.SetTarget(storyBoard, border);
                    storyBoard.Begin();
                }
            }
        }

        private void OnGridLoaded(object sender, RoutedEventArgs e)
        {
            LoadDebugUI();
        }
    }
}
