/*
 * Holds a lookup table from "#LNG..." keys to localized strings in the client's resources.
 */
using SyneLin.MprlClient.Properties;
using System.Collections.Generic;

namespace SyneLin.MprlClient.View.StringMap
{
    public static class MprlStringMap
    {
        /// <summary>
        /// Values are read once, when the static field is first initialized, so later changes to
        /// the resource culture do not update them. A key outside this set, such as one falling in
        /// a gap between the numbers, makes the indexer throw KeyNotFoundException.
        /// </summary>
        public static Dictionary<string,string> MprlString = new Dictionary<string, string>()
        {
            { "#LNG001", Resources.LNG001},
            { "#LNG002", Resources.LNG002},
            { "#LNG003", Resources.LNG003},
            { "#LNG004", Resources.LNG004},
            { "#LNG005", Resources.LNG005},
            { "#LNG006", Resources.LNG006},

            { "#LNG050", Resources.LNG050},

            { "#LNG060", Resources.LNG060},

            { "#LNG080", Resources.LNG080},
            { "#LNG081", Resources.LNG081},
            { "#LNG082", Resources.LNG082},
            { "#LNG083", Resources.LNG083},

            { "#LNG090", Resources.LNG090},
            { "#LNG091", Resources.LNG091},
            { "#LNG092", Resources.LNG092},
            { "#LNG093", Resources.LNG093},
            { "#LNG094", Resources.LNG094},
        };
    }
}
