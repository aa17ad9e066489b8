/*
 * Declares delegate signatures for a Revit availability check and a command body that returns a
 * Result.
 */
using System.Windows;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;

namespace TwinmotionForRevit
{
	public delegate void CanExecuteFunc( CanExecuteEventArgs args );

	public delegate Result ExecuteFunc( UIApplication InUIApplication, ref string OutCommandMessage, ElementSet OutElements );
}
