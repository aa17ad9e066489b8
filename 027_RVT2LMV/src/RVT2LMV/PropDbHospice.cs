/*
 * Keeps one process-wide map from a Revit document to its IDbManager. Instance creates the map on
 * first use; AddDbManager throws if the document is already registered, and GetDbManager returns
 * null for an unknown document.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace RVT2LMV
{
    public class PropDbHospice
    {
        private Dictionary<Autodesk.Revit.DB.Document, IDbManager> m_dbHospice;
        static private PropDbHospice m_inst;
        public void AddDbManager(Autodesk.Revit.DB.Document doc, IDbManager db)
        {
            m_dbHospice.Add(doc, db);
        }

        public IDbManager GetDbManager(Autodesk.Revit.DB.Document doc)
        {
            IDbManager db = null;
            m_dbHospice.TryGetValue(doc, out db);
            return db;
        }
        /// <summary>
        /// return an Singleton object
        /// </summary>
        /// <returns></returns>
        static public PropDbHospice Instance()
        {
            if (m_inst == null)
            {
                m_inst = new PropDbHospice();
            }
            return m_inst;
        }

        private PropDbHospice()
        {
            m_dbHospice = new Dictionary<Autodesk.Revit.DB.Document, IDbManager>();
        }
    }
}
