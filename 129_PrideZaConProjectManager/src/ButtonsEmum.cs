/*
 * Flag enum whose members are distinct powers of two, so button actions and design-code choices
 * can be combined and tested bitwise; None (zero) means no flag.
 */
using System;

namespace PrideZa.ConProjectManager
{
    [Flags]
    public enum ButtonsEmum
    {
        None = 0,
        ECEN = 1,
        AISC = 2,
        CISC = 4,
        SWSC = 8,
        Delete = 16,
        Open = 32,
        Update = 64,
        ReInput = 256,
        Recalculate = 128,
        Test = 512,
        Import = 1024,
        UpdateLoadInfo = 2048,
        AUS = 4096,
        RUS = 8192,
        CHN = 16384,
        IND = 32768,
        HKG = 65536
    }

}
