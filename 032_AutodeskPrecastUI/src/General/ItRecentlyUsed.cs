/*
 * Keeps named groups of string key/value pairs of recently used settings, stored as one registry
 * value "recentlyUsed" under the current-user key. getRecentlyUsedData builds a new instance from
 * that value on each call. Callers take a group with getLiveDict, change it in place, then call
 * saveRecentlyUsedData to write the whole object back. When ConfigUpdateAlways is set, loading
 * returns an empty instance and saving does nothing.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Jalranix.ZALRERIO;
using Microsoft.Win32;

namespace Autodesk.Precast.UI.General
{
    [DataContract]
    public class ItRecentlyUsed : IExtensibleDataObject
    {
        private ItRecentlyUsed()
        {
            init();
        }
        
        private void init()
        {
            if (dict == null)
            {
                dict = new Dictionary<string, Dictionary<string, string>>();
            }
        }

        /// <summary>
        /// Returns the stored inner dictionary itself, registering an empty one for a new key, so
        /// the caller's edits are saved along with this object.
        /// </summary>
        public Dictionary<string, string> getLiveDict(string keyName)
        {
            Dictionary<string, string> dictRes;
            
            if (dict.TryGetValue(keyName, out dictRes) == false)
            {
                dictRes = new Dictionary<string, string>();
                dict[keyName] = dictRes;
            }

            return dictRes;
        }

        public static ItRecentlyUsed getRecentlyUsedData()
        {
            // Allows live update of the dictionary.
            if (DbgModesContainer.Instance().ConfigUpdateAlways)
            {
                return new ItRecentlyUsed();
            }

            var key = ItRegistry.getJalranixHKCUKey(false);
            var storedValue = key.GetValue("recentlyUsed") ?? string.Empty;
            var stData = storedValue.ToString();
            var split = stData.Split(new[] { '|' });
            // The stored form is "flag|payload"; a missing or empty value splits into one part and
            // gives an empty instance.
            if (split.Length < 2)
                return new ItRecentlyUsed();

            var zip = true;
            string sbase64;
            // More than two parts means the payload holds '|' itself; the two-character prefix is
            // skipped and zip is off, so "0|a|b" gives payload "a|b".
            if (split.Length > 2)
            {
                zip = false;
                sbase64 = stData.Substring(2);
            }
            else
            {
                zip = split[0] == "1";
                sbase64 = split[1];
            }

            var loaded = DataStoreExtensions.loadFromString(sbase64, zip);

            // Anything that does not load as this type falls back to an empty instance.
            return (loaded as ItRecentlyUsed)?? new ItRecentlyUsed();
        }

        public void saveRecentlyUsedData(bool zip = true)
        {
            // Allows live update of the dictionary.
            if (DbgModesContainer.Instance().ConfigUpdateAlways)
            {
                return;
            }

            var key = ItRegistry.getJalranixHKCUKey(true);

            var info = DataStoreExtensions.saveToString(this, ref zip);
            // zip is passed by ref, so the prefix records the value saveToString leaves in it.
            var res = (zip? "1" : "0") + "|" + info;

            key?.SetValue("recentlyUsed", res);
            key?.Close();
        }

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }

        [OnDeserialized]
        private void onDeserialized(StreamingContext context)
        {
            // Re-creates dict when the loaded data carried none, so getLiveDict never meets null.
            init();
        }

        [DataMember]
        private Dictionary<string, Dictionary<string, string>> dict;
    }
}
