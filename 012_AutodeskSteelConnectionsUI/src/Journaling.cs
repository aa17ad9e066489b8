/*
 * Copies steel connection parameter sets into the command's journal data as tagged strings, and
 * rebuilds them from that data when a journal plays back. The constructor picks the mode once:
 * empty journal data means recording, anything else means playback. WriteJournal tries every
 * SteelConnectionParametersType and passes each stored set to WriteParamSet, which adds one entry
 * per item under the key "header#item#index" with a value prefixed by i, d or s.
 * FillConnectionParameters reverses this by filtering on the header, grouping by the trailing
 * index, and turning each group back into one SteelConnectionParameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;

using Autodesk.SteelConnectionsDB;
using Autodesk.AdvanceSteel.Modelling;
using System.Text.RegularExpressions;

namespace Autodesk.SteelConnectionsUI
{
    public class Journaling
    {
        ExternalCommandData m_commandData;
        bool m_bIsRecording;
        IDictionary<string, string> m_dataMap;
        /// <summary>
        /// Suffix on every key written, so that sets from successive types stay apart; it only
        /// grows and is never reset, so a second WriteJournal call keeps numbering from where the
        /// first stopped.
        /// </summary>
        int m_nDataSetIndex;

        const string SEPARATOR = "#";

        // IsRecording property to be used in SetInputInformation to store param set as member variable at the start of any
        // journal playing, and retrieve them in Execute when a journal is playing.
        public bool IsRecording
        {
            get { return m_bIsRecording; }
            set { m_bIsRecording = value; }
        }

        // Journal Data to be read in String format
        public Journaling(ExternalCommandData commandData)
        {
            m_commandData = commandData;
            // Any journal data at all switches to playback; only a command that arrives with an
            // empty map records.
            m_bIsRecording = m_commandData.JournalData.Count > 0 ? false : true;
            m_dataMap = m_commandData.JournalData;
            m_nDataSetIndex = 0;
        }

        //// Writing the data into List in input of ConnectionParameterSet
        public void WriteJournal(Document doc, StructuralConnectionHandler connection)
        {
            if ((null == doc) || (null == connection))
                return;

            SteelConnectionParameters parameters = null;

            Array arr = Enum.GetValues(typeof(SteelConnectionParametersType));
            // A type with no stored parameters is skipped without using up an index, so if only
            // the second and fourth types have data they are written as sets 0 and 1.
            foreach (SteelConnectionParametersType type in arr)
            {
                parameters = SteelConnectionExtensibleStorage.ReadParameters(doc, connection, type);
                if (parameters != null)
                {
                    WriteParamSet(parameters);
                    m_nDataSetIndex++;
                }
            }
        }


       // Filling the SteelConnectionParameters from string format of parameters
          internal List<SteelConnectionParameters> FillConnectionParameters()
        {
            List<SteelConnectionParameters> connectionParameters = new List<SteelConnectionParameters>();

            IDictionary<string, string> temporaryMap = m_commandData.JournalData;
            int paramNumber = temporaryMap.Count;

            // While recording there is nothing to replay, so an empty list comes back.
            if (m_bIsRecording || paramNumber == 0)
            {
                return connectionParameters;
            }
            // Lazy match between two separators, so for "Plate#Thickness#2" it yields "Thickness",
            // the item name.
            string regexPattern = "(?<=\\" + SEPARATOR + ")(.*?)(?=\\" + SEPARATOR + ")";
            Regex myRegex = new Regex(regexPattern); 

            foreach (string headerName in SteelConnectionExtensibleStorage.SchemaMap.Values.ToList())
            {
                try
                {
                    // The header is the text before the first separator and the group is the text
                    // after the last one, so "Plate#Thickness#2" belongs to header "Plate" in set
                    // "2"; a key with no separator throws here and ends this header at the catch.
                    var dataItems = (from x in temporaryMap
                                      where x.Key.Substring(0, x.Key.IndexOf(SEPARATOR)).Equals(headerName)
                                      group x by (x.Key.Substring(x.Key.LastIndexOf(SEPARATOR) + 1,
                                      x.Key.Length - x.Key.LastIndexOf(SEPARATOR) - 1))).ToList();

                    // One parameter object per distinct set index, in the order the groups first
                    // appear in the map.
                    for (int index = 0; index < dataItems.Count; index++)
                    {
                        List<KeyValuePair<string, string>> dataList = dataItems[index].ToList();
                        SteelConnectionParameters parameters = new SteelConnectionParameters();
                        parameters.HeaderName = headerName;
                        foreach (KeyValuePair<string, string> dataMap in dataList)
                        {
                            string taggedValue = dataMap.Value;
                            int length = taggedValue.Length;
                            // The first character tags the type: i int, d double, s string. Any
                            // other tag, or an empty value, writes null.
                            string typeTag = length > 0 ? taggedValue.Substring(0, 1) : string.Empty;
                            object param = null;

                            if (string.Compare(typeTag, "i") == 0)
                            {
                                // Substring drops the one-character tag; text that does not
                                // convert throws and ends this header at the catch, dropping the
                                // set being built while sets already added stay in the list.
                                param = Convert.ToInt32(taggedValue.Substring(1, length - 1));
                            }
                            else if (string.Compare(typeTag, "d") == 0)
                            {
                                param = Convert.ToDouble(taggedValue.Substring(1, length - 1));
                            }
                            else if (string.Compare(typeTag, "s") == 0)
                            {
                                param = taggedValue.Substring(1, length - 1);
                            }
                            // The item name written to the filer comes from the middle of the key,
                            // not from the value.
                            Match match = myRegex.Match(dataMap.Key);
                            if (match != null && match.Success)
                                parameters.Filer.WriteItem(param, match.Value);

                        }
                        connectionParameters.Add(parameters);
                    }
                }
                catch(Exception)
                {
                }
            }
            return connectionParameters;
        }

        // Writing Data in string map
        private void WriteParamSet(SteelConnectionParameters parameters)
        {
            if (null == parameters)
                return;
            Dictionary<string, object> itemMap = parameters.Filer.GetItems();
            foreach (KeyValuePair<string, object> item in itemMap)
            {
                string key = parameters.HeaderName + SEPARATOR + item.Key + SEPARATOR + m_nDataSetIndex.ToString();
                string formattedValue = string.Empty;
                // Values of any type other than int, double or string are stored as an empty
                // string, which FillConnectionParameters reads back as null.
                System.Type type = item.Value.GetType();
                if (type == typeof(int))
                    formattedValue = "i" + item.Value.ToString();
                else if (type == typeof(double))
                    formattedValue = "d" + item.Value.ToString();
                else if (type == typeof(string))
                    formattedValue = "s" + item.Value.ToString();

                // Dictionary.Add throws if the same key is already in the map.
                m_dataMap.Add(key, formattedValue);
            }
        }
    }
}
