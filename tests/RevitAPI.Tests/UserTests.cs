/*
 * Checks that task dialogs and element picking take their answers from HostUser.Answer, the static
 * function the host asks, and that a missing answer cancels.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.HostStandIn;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Xunit;

namespace RevitAPI.Tests
{
    public class UserTests
    {
        [Fact]
        public void TaskDialogShow_ReturnsTheButtonTheHostAnswers()
        {
            // "No" maps to TaskDialogResult.No, and any other kind of question gets null.
            HostUser.Answer = q => q.Kind == HostQuestionKind.TaskDialog ? "No" : null;
            Assert.Equal(TaskDialogResult.No, TaskDialog.Show("Title", "Go on?", TaskDialogCommonButtons.Yes | TaskDialogCommonButtons.No));
        }

        [Fact]
        public void TaskDialogShow_WithoutAnAnswer_IsCancelled()
        {
            HostUser.Answer = null;
            // With no answer, the dialog is cancelled even though Ok is its only button.
            Assert.Equal(TaskDialogResult.Cancel, TaskDialog.Show("Title", "Go on?", TaskDialogCommonButtons.Ok));
        }

        [Fact]
        public void PickObject_GoesThroughTheHostSelection()
        {
            var session = new HostSession();
            HostModel.Open(session);
            // Every question is answered "3", which the pick reads as element id 3.
            HostUser.Answer = q => "3";
            Selection selection = session.UIApplication.ActiveUIDocument.Selection;
            Assert.Equal(new ElementId(3), selection.PickObject(ObjectType.Element).ElementId);

            // The selection set here is read back through a fresh access to ActiveUIDocument.
            selection.SetElementIds(new List<ElementId> { new ElementId(2) });
            Assert.Equal(new[] { new ElementId(2) }, session.UIApplication.ActiveUIDocument.Selection.GetElementIds());
        }

        [Fact]
        public void PickObject_WithoutAnAnswer_IsCancelled()
        {
            var session = new HostSession();
            HostModel.Open(session);
            HostUser.Answer = null;
            // With no answer, PickObject throws OperationCanceledException instead of returning a
            // reference.
            Assert.Throws<Autodesk.Revit.Exceptions.OperationCanceledException>(
                () => session.UIApplication.ActiveUIDocument.Selection.PickObject(ObjectType.Element));
        }
    }
}
