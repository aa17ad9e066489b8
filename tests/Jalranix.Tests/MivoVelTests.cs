/*
 * Tests selection requests, assembly and part lookups, the modal dialog and command forwarding,
 * most of them against a fresh PrecastModel. User choices are scripted through the static
 * HostUser.Answer, which receives each HostQuestion and returns the chosen text, or null for a
 * cancel. Dispose sets Answer back to null after every test, so a handler from one test cannot
 * answer the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.HostStandIn;
using Autodesk.Revit.UI;
using MivoVel;
using Xunit;

namespace Jalranix.Tests
{
    public class MivoVelTests : IDisposable
    {
        /// <summary>
        /// xUnit creates one instance per test and calls Dispose after each test, which clears the
        /// static handler.
        /// </summary>
        public void Dispose() => HostUser.Answer = null;

        /// <summary>
        /// Creates the assembly inside a committed Change, with the walls category as its naming
        /// category, and hands it out once Change returns.
        /// </summary>
        static AssemblyInstance Assembly(PrecastModel model, params ElementId[] members)
        {
            AssemblyInstance assembly = null;
            model.Change(() => assembly = AssemblyInstance.Create(model.Doc, members.ToList(), new ElementId(BuiltInCategory.OST_Walls)));
            return assembly;
        }

        [Fact]
        public void PickRequest_TakesAPartForTheWallItIsMadeOf()
        {
            var model = new PrecastModel();
            var canvas = CanvasDocument.GetInstance(model.Doc);
            HostQuestion asked = null;
            // Records the question so its options can be checked, and answers with the wall part's
            // id written as text.
            HostUser.Answer = q => { asked = q; return model.WallPart.Id.Value.ToString(); };

            // With kElementsWithParts, a part made from a wall can be picked where walls are asked
            // for, and the part itself is returned.
            List<Element> picked = canvas.RequestSelection("Pick walls", new[] { typeof(Wall) }, CheckFor.kElementsWithParts);

            Assert.Equal(new[] { model.WallPart.Id }, picked.Select(e => e.Id));
            // The floor's part is not offered: it is made of no wall.
            Assert.DoesNotContain(asked.Options, o => o.StartsWith(model.FloorPart.Id + ":"));
        }

        [Fact]
        public void PickRequest_Cancelled_GivesNothing()
        {
            var model = new PrecastModel();
            // A null answer stands for the user cancelling; the request then gives an empty list,
            // not null, since Assert.Empty would throw on null.
            HostUser.Answer = q => null;

            Assert.Empty(CanvasDocument.GetInstance(model.Doc).RequestSelection("Pick", new[] { typeof(Wall) }, CheckFor.kElementsOnly));
        }

        [Fact]
        public void SelectionRequest_FindsTheWallInASelectedAssembly_OnlyWhenAssembliesCount()
        {
            var model = new PrecastModel();
            var assembly = Assembly(model, model.Wall.Id);
            var canvas = CanvasDocument.GetInstance(model.Doc);
            canvas.SelectElementIds(new List<ElementId> { assembly.Id, model.Floor.Id });

            // With kElementsWithAssemblies, the assembly counts because it holds a wall, and the
            // assembly itself is returned; the floor is not a wall.
            Assert.Equal(new[] { assembly.Id }, canvas.RequestSelection<Wall>(CheckFor.kElementsWithAssemblies).Select(e => e.Id));
            // kElementsOnly takes only elements that are walls themselves, and neither the
            // assembly nor the floor is one.
            Assert.Empty(canvas.RequestSelection<Wall>(CheckFor.kElementsOnly));
            // The filter overload applies the given class filter to the current selection.
            Assert.Equal(new[] { model.Floor.Id }, canvas.RequestSelection(new ElementClassFilter(typeof(Floor))).Select(e => e.Id));
        }

        [Fact]
        public void MainMember_OfAnAssembly_IsItsWall()
        {
            var model = new PrecastModel();
            var assembly = Assembly(model, model.Ground.Id, model.Wall.Id);

            // The main member comes back as the wall's UniqueId string, and the level in the same
            // assembly is passed over.
            Assert.Equal(model.Wall.UniqueId, assembly.GetMainMemberId());
            // An assembly holding only a level has no main member, which is given as null.
            Assert.Null(Assembly(model, model.Ground.Id).GetMainMemberId());
            // Called in its static form, the method throws ArgumentNullException for a null
            // assembly.
            Assert.Throws<ArgumentNullException>(() => DbUtils.GetMainMemberId(null));
        }

        [Fact]
        public void OriginalElement_OfAPart_IsItsSource()
        {
            var model = new PrecastModel();

            Assert.Equal(model.Floor.Id, model.FloorPart.GetMainElement().Id);
            // GetOriginalElements gives exactly one element, the wall that the part was divided
            // from.
            Assert.Equal(new[] { model.Wall.Id }, model.WallPart.GetOriginalElements().Select(e => e.Id));
        }

        [Fact]
        public void ModalDialog_ReturnsTheButtonTheUserChose()
        {
            HostQuestion asked = null;
            // The answer text names the chosen button.
            HostUser.Answer = q => { asked = q; return "Retry"; };

            var result = ModalDialog.Show("Title", "Try again?", ModalDialogButtons.Retry | ModalDialogButtons.Cancel, ModalDialogResult.Retry);

            Assert.Equal(ModalDialogResult.Retry, result);
            // Only the two requested buttons are offered, with Cancel listed first.
            Assert.Equal(new[] { "Cancel", "Retry" }, asked.Options);
        }

        [Fact]
        public void ModalDialog_CommandLink_IsTheResult()
        {
            // The answer names the second command link by its id.
            HostUser.Answer = q => "CommandLink2";
            var dialog = new ModalDialog("Title") { MainInstruction = "Which?" };
            dialog.AddCommandLink(ModalDialogCommandLinkId.CommandLink1, "First");
            dialog.AddCommandLink(ModalDialogCommandLinkId.CommandLink2, "Second");

            Assert.Equal(ModalDialogResult.CommandLink2, dialog.Show());
        }

        /// <summary>
        /// Keeps the CommandData it is given so the test can see what was forwarded to it.
        /// </summary>
        class SeeingCommand : InternalCommand
        {
            internal CommandData Seen;

            public override Result Execute(CommandData commandData, ref string message, ElementSet elements)
            {
                Seen = commandData;
                message = "seen";
                return Result.Succeeded;
            }
        }

        [Fact]
        public void HostCommand_IsForwardedWithTheDocumentAndSelection()
        {
            var model = new PrecastModel();
            CanvasDocument.GetInstance(model.Doc).SelectElementIds(new List<ElementId> { model.Wall.Id });
            var command = new SeeingCommand();
            string message = null;

            // Called through IExternalCommand, the overridden Execute receives a CommandData that
            // carries the active document and the selected ids, and its result and message are
            // passed back.
            Result result = ((IExternalCommand)command).Execute(model.Session.CreateCommandData(), ref message, new ElementSet());

            Assert.Equal(Result.Succeeded, result);
            Assert.Equal("seen", message);
            Assert.Same(model.Doc, command.Seen.ActiveDocument);
            // The input elements come from the selection made at the start of the test, not from
            // the empty ElementSet passed in.
            Assert.Equal(new[] { model.Wall.Id }, command.Seen.InputElements);
        }
    }
}
