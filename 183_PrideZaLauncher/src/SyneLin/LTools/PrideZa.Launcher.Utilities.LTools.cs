/*
 * Settings object implementing IConfig; all values are public get/set properties, and only the
 * internal constructor sets defaults.
 */
using System.Collections.Generic;

namespace SyneLin.LTools
{
    class Config : IConfig
    {
        public int LType { get; set; }

        /// <summary>
        /// disabled modules
        /// </summary>
        public List<int> Disabled { get; set; }

        public List<int> CModules { get; set; }

        public bool UseCModules { get; set; }

        public bool ShowDlg { get; set; }

        public string Key { get; set; }

        public string HaspKeyAddress { get; set; }

        /// <summary>
        /// Starts both lists empty rather than null, so callers can add to them directly;
        /// HaspKeyAddress is not set here and stays null.
        /// </summary>
        internal Config()
        {
            Disabled = new List<int>();
            CModules = new List<int>();
            LType = 0;
            Key = null;            
            UseCModules = false;
            ShowDlg = false;
        }
    }
}
