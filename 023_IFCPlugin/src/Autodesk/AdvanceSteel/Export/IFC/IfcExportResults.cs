/*
 * Counts exported objects per object type and formats the counts as a text summary.
 * IncExportedObjectCounter is called once per exported object and builds up m_dataDict. ToString
 * then reads each counted type's label from the database, using the message key in
 * m_displayDataDict. It emits one line per type, ordered by that table's display priority. Types
 * whose label comes back empty are left out of the summary.
 */
using System;
using System.Collections.Generic;
using Autodesk.AdvanceSteel.DotNetRoots.DatabaseAccess;
using Autodesk.AdvanceSteel.CADAccess;

namespace Autodesk.AdvanceSteel.Export.IFC
{
    class IfcExportResults
    {
        /// <summary>
        /// Maps each object type to how many times it was counted; a type has no entry until its
        /// first increment.
        /// </summary>
        Dictionary<FilerObject.eObjectType, int> m_dataDict;
        private class ObjDataForDisplay
        {
            public int dbMessageKey;
            public int msgDisplayPriority;
        }
        /// <summary>
        /// Gives each object type the message key used to read its label and its sort priority;
        /// lower values print first, so beams (0) come before detail objects (5) and profiles (30)
        /// come last.
        /// </summary>
        Dictionary<FilerObject.eObjectType, ObjDataForDisplay> m_displayDataDict = new Dictionary<FilerObject.eObjectType, ObjDataForDisplay>
        {
            {FilerObject.eObjectType.kDetailIfc, new ObjDataForDisplay{dbMessageKey = 198005, msgDisplayPriority = 5 } },
            {FilerObject.eObjectType.kRebar, new ObjDataForDisplay{dbMessageKey = 198006, msgDisplayPriority = 15 } },
            {FilerObject.eObjectType.kProfile, new ObjDataForDisplay{dbMessageKey = 198003, msgDisplayPriority = 30 } },
            {FilerObject.eObjectType.kOther, new ObjDataForDisplay{dbMessageKey = 198000, msgDisplayPriority = 10 } },
            {FilerObject.eObjectType.kPlate, new ObjDataForDisplay{dbMessageKey = 198002, msgDisplayPriority = 20 } },
            {FilerObject.eObjectType.kBeam, new ObjDataForDisplay{dbMessageKey = 198001, msgDisplayPriority = 0 } }
        };

        public IfcExportResults()
        {
            m_dataDict = new Dictionary<FilerObject.eObjectType, int>();
        }

        /// <summary>
        /// Adds one to the count for key, starting it at 1 the first time the type is seen.
        /// </summary>
        public void IncExportedObjectCounter(FilerObject.eObjectType key)
        {
            if (m_dataDict.ContainsKey(key))
            {
                m_dataDict[key]++;
            }
            else
            {
                m_dataDict[key] = 1;
            }
        }

        /// <summary>
        /// The output starts with a newline, and the label is joined directly to the count; e.g.
        /// counts {kPlate: 3, kBeam: 2} give the beam label plus "2", then the plate label plus
        /// "3", each on its own line.
        /// </summary>
        public override string ToString()
        {
            string result = System.Environment.NewLine;

            List<Tuple<string, int>> newLines = new List<Tuple<string, int>>();
            foreach (var data in m_dataDict)
            {
                // Types whose label resolves to an empty string are dropped from the summary.
                if(getDbMessageFor(data.Key).Length > 0)
                {
                    var newStr = getDbMessageFor(data.Key) + data.Value.ToString() + System.Environment.NewLine;
                    int sortIndex = 1000;
                    if (m_displayDataDict.ContainsKey(data.Key))
                    {
                        sortIndex = m_displayDataDict[data.Key].msgDisplayPriority;
                    }

                    newLines.Add(new Tuple<string, int>(newStr, sortIndex) );
                }
            }

            // Sorts ascending by priority, so the insertion order of m_dataDict does not affect
            // the output order.
            newLines.Sort((a, b) => a.Item2.CompareTo(b.Item2));

            foreach(var line in newLines)
            {
                result += line.Item1;
            }

            return result;
        }

        /// <summary>
        /// Returns the label for a type, or an empty string when the type has no table entry, its
        /// key is not positive, or the database read throws.
        /// </summary>
        private string getDbMessageFor(FilerObject.eObjectType objType)
        {
            string result = "";
            
            int dbMessageKey = -1;            
            if (m_displayDataDict.ContainsKey(objType))
            {
                dbMessageKey = m_displayDataDict[objType].dbMessageKey;
            }

            if (dbMessageKey > 0)
            {
                try
                {
                    result = AstCrtlDb.Instance.readGUI_PRP(dbMessageKey);
                }
                catch(Exception)
                {
                    //not critical, when read fails return empty string
                }
            }

            return result;
        }
    }
}
