/*
 * Holds auto-save options whose constructor defaults are enabled, an interval of 10 and a backup
 * extension of "backup".
 */
using System;

namespace GALVENO.Common
{
    public class AutoSaveSetting
    {
        public AutoSaveSetting()
        {
            IsEnabled = true;
            Interval = 10;
            BackupExtension = "backup";
        }

        public Boolean IsEnabled { get; set; }

        public Int32 Interval { get; set; }

        public String BackupExtension { get; set; }
    }      
}
