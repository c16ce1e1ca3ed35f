/*
 * One entry in the recent-files list: a file name and an optional type string.
 */
using System;

namespace SyneLin.Common
{
    [Serializable]
    public class RecentFileRecord : IRecentFileElement
    {
        public String FileName { get; set; }
        public String Type { get; set; }
    }
}
