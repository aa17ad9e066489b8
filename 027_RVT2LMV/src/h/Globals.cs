using System.Collections.Generic;

namespace h
{
    internal class Globals
    {
        //default is 'no user supplied material'
        public static Dictionary<string, KeyValuePair<string, string>> userSuppliedMat = new Dictionary<string, KeyValuePair<string, string>>();
    }
}
