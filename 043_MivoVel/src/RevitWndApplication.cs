/*
 * Gives access to the Revit main window handle through a UIApplication built from a document's
 * application; Get returns null for a null or invalid document.
 */
using System;

namespace MivoVel
{ 
    public class RevitWndApplication
    {
        private Autodesk.Revit.UI.UIApplication  _uiApplication;
        private RevitWndApplication(Autodesk.Revit.DB.Document doc)
        {
           // Wraps the document's running application object in a UI-level application.
           _uiApplication = new Autodesk.Revit.UI.UIApplication(doc.Application);
        }

        public IntPtr MainWindowHandle => _uiApplication.MainWindowHandle;

        public static RevitWndApplication Get(Autodesk.Revit.DB.Document dbDoc)
        {
            if (dbDoc == null || !dbDoc.IsValidObject)
            {
                return null;
            }
            else
            {
                return new RevitWndApplication(dbDoc);
            }
        }
    }
}
