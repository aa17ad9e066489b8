// Stand-in for the host's FabricationReadOnlyTransaction.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Steel
{
    public class FabricationReadOnlyTransaction : System.IDisposable
    {
        private readonly Document m_document;
        private bool m_open = true;

        /// <summary>A read-only scope on the document's steel fabrication data; ends when disposed.</summary>
        public FabricationReadOnlyTransaction(Document document)
        {
            m_document = document;
            SteelModelManager.GetInstance().Open(document);
        }

        public void Dispose()
        {
            if (!m_open) return;
            m_open = false;
            SteelModelManager.GetInstance().Close(m_document);
        }
    }
}
