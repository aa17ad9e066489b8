// The commands of this assembly answer with the host's own result type.
global using CmdResult = Autodesk.Revit.UI.Result;
