// Stand-in for the kinds of question the host puts to its user. Answers:
// TaskDialog: a button name (Ok, Yes, No, Cancel, Retry, Close) or CommandLink1..4;
// PickObject / PickObjects: element ids separated by commas; PickPoint: "x y z";
// PickBox: "x1 y1 z1 x2 y2 z2"; OpenFile / SaveFile / Folder: a path; ColorSelection: "r g b".
namespace Autodesk.Revit.HostStandIn
{
    public enum HostQuestionKind { TaskDialog, PickObject, PickObjects, PickPoint, PickBox, OpenFile, SaveFile, Folder, ColorSelection }
}
