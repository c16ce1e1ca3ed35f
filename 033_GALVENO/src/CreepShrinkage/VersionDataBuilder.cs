/*
 * Builds one version record from the running assembly's version, the current local time and values
 * read by integer key from the shared GALVENO.Common.DE.Instance.Data dictionary. It then appends
 * that record to the caller's list. Each dictionary entry is optional: a missing or null entry
 * leaves the matching field untouched, except Is, which falls back to false.
 */
namespace CreepShrinkage
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    
    internal static class VersionDataBuilder
    {
        internal static System.Collections.Generic.List<SyneLin.WsBasicTypes.Data.VersionData> BuildVersionList(System.Collections.Generic.List<SyneLin.WsBasicTypes.Data.VersionData> versions, string from="")
        {
            SyneLin.WsBasicTypes.Data.VersionData versionData = new SyneLin.WsBasicTypes.Data.VersionData {Date = System.DateTime.Now, From = from, Vs = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString()};
            object licenseValue;
            ((System.Collections.Generic.IDictionary<int, object>)GALVENO.Common.DE.Instance.Data).TryGetValue(868, out licenseValue);
            object idValue;
            object nameSuffixValue;
            object licenseTypeValue;
            object activationTypeValue;
            object licenseCodeValue;
            object isValue;
            if ((licenseValue != null))
            {
                SyneLin.LTools.Data.LData license = ((SyneLin.LTools.Data.LData)(licenseValue));
                versionData.Name = license.CName;
            }
            ((System.Collections.Generic.IDictionary<int, object>)GALVENO.Common.DE.Instance.Data).TryGetValue(867, out idValue);
            if ((idValue != null))
            {
                versionData.ID = ((string)(idValue));
            }
            ((System.Collections.Generic.IDictionary<int, object>)GALVENO.Common.DE.Instance.Data).TryGetValue(864, out nameSuffixValue);
            if ((nameSuffixValue != null))
            {
                versionData.Name = (versionData.Name + ((string)(nameSuffixValue)));
            }
            bool hasLicenseType = ((System.Collections.Generic.IDictionary<int, object>)GALVENO.Common.DE.Instance.Data).TryGetValue(877, out licenseTypeValue);
            if ((licenseTypeValue != null))
            {
                versionData.NALicenseType = ((string)(licenseTypeValue));
            }
            ((System.Collections.Generic.IDictionary<int, object>)GALVENO.Common.DE.Instance.Data).TryGetValue(878, out activationTypeValue);
            if ((activationTypeValue != null))
            {
                versionData.NAActivationType = ((string)(activationTypeValue));
            }
            bool hasLicenseCode = ((System.Collections.Generic.IDictionary<int, object>)GALVENO.Common.DE.Instance.Data).TryGetValue(879, out licenseCodeValue);
            if ((licenseCodeValue != null))
            {
                versionData.NALicenseCode = ((string)(licenseCodeValue));
            }
            ((System.Collections.Generic.IDictionary<int, object>)GALVENO.Common.DE.Instance.Data).TryGetValue(875, out isValue);
            if ((isValue != null))
            {
                versionData.Is = ((bool)(isValue));
            }
            else
            {
                versionData.Is = false;
            }
            // A null list is replaced by a new one; otherwise the record goes into the caller's
            // own list, which is also returned, so the caller sees the addition either way.
            if ((versions == null))
            {
                versions = new System.Collections.Generic.List<SyneLin.WsBasicTypes.Data.VersionData>();
            }
            versions.Add(versionData);
            return versions;
        }
    }
}
