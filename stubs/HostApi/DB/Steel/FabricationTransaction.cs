// Stand-in for the host's FabricationTransaction.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Steel
{
    public class FabricationTransaction : System.IDisposable
    {
        private readonly Document m_document;
        private bool m_open = true;

        /// <summary>A scope on the document's steel fabrication data; ends when disposed.</summary>
        public FabricationTransaction(Document document, bool ignoreInvalidData, string name)
        {
            m_document = document;
            Name = name;
            SteelModelManager.GetInstance().Open(document);
        }

        public string Name { get; }

        public void Dispose()
        {
            if (!m_open) return;
            m_open = false;
            SteelModelManager.GetInstance().Close(m_document);
        }
    }
}
