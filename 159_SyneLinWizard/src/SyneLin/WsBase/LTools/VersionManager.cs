/*
 * Builds one VersionData record stamped with the current time, the caller's tag and the executing
 * assembly's version, fills it from any matching entries in the shared DE.Instance.Data
 * dictionary, and appends it to a version history list. Each lookup is optional, so absent or null
 * entries leave their fields at the record's defaults.
 */
using GALVENO.Common;
using GALVENO.SceneDrw2D.Data;
using SyneLin.LTools.Data;
using SyneLin.WsBasicTypes.Data;
using System;
using System.Collections.Generic;

namespace SyneLin.WsBase.LTools
{
    internal static class VersionManager
    {
        internal static List<VersionData> SetActualVersion(List<VersionData> list, string from = "")
        {
            VersionData vd = new VersionData() { Date = DateTime.Now, From = from, Vs = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString() };

            object oo;
            if (DE.Instance.Data.TryGetValue((int)SetFldLDataCVSet.CName, out oo) && oo != null)
            {
                // The CName entry is cast to LData rather than string, and its own CName becomes
                // the base name.
                LData ld = (LData)oo;
                vd.Name = ld.CName;
            }
            object o1;
            if (DE.Instance.Data.TryGetValue((int)SetFldLDataCVSet.CV, out o1) && o1 != null)
            {
                vd.ID = (string)o1;
            }
            object o2;
            if (DE.Instance.Data.TryGetValue((int)SetFldLDataCVSet.CVes, out o2) && o2 != null)
            {
                // CVes is appended to whatever Name holds, so without a CName entry the name is
                // only this suffix.
                vd.Name += (string)o2;
            }
            object o3;
            if (DE.Instance.Data.TryGetValue((int)SetFldLDataCVSet.LicType, out o3) && o3 != null)
            {
                vd.NALicenseType = (string)o3;
            }
            object o4;
            if (DE.Instance.Data.TryGetValue((int)SetFldLDataCVSet.ActType, out o4) && o4 != null)
            {
                vd.NAActivationType = (string)o4;
            }
            object o5;
            if (DE.Instance.Data.TryGetValue((int)SetFldLDataCVSet.CLIC, out o5) && o5 != null)
            {
                vd.NALicenseCode = (string)o5;
            }

            object o6;
            DE.Instance.Data.TryGetValue((int)SetFldLDataCVSet.LIC, out o6);
            // A missing or null LIC entry counts as false.
            vd.Is = o6 == null ? false : (bool)o6;

            // A null list is replaced by a new one, so callers must keep the returned list.
            if (list == null) list = new List<VersionData>();
            list.Add(vd);
            return list;
        }
    }
}
