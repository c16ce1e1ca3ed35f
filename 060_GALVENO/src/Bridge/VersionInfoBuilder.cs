using System;
using System.Collections.Generic;
using System.Reflection;
using GALVENO.Common;
using SyneLin.LTools.Data;
using SyneLin.WsBasicTypes.Data;

namespace Bridge
{
    internal static class VersionInfoBuilder
    {
        /// <summary>
        /// Always adds exactly one new record and returns the list, creating the list when it is
        /// null.
        /// </summary>
        internal static List<VersionData> BuildVersionList(List<VersionData> versions, string from = "")
        {
            VersionData vd = new VersionData() { Date = DateTime.Now, From = from, Vs = Assembly.GetExecutingAssembly().GetName().Version.ToString() };
            object licenseData;
            // A missing key leaves the out value null, so absent entries leave the matching field
            // unset.
            DE.Instance.Data.TryGetValue(868, out licenseData);
            if (licenseData != null)
            {
                LData ld = (LData)licenseData;
                vd.Name = ld.CName;
            }

            object id;
            DE.Instance.Data.TryGetValue(867, out id);
            if (id != null)
            {
                vd.ID = (string)id;
            }

            // This value is appended after the licensee name, and the order matters. If no
            // licensee name was set, the name holds only this value.
            object nameSuffix;
            DE.Instance.Data.TryGetValue(864, out nameSuffix);
            if (nameSuffix != null)
            {
                vd.Name += (string)nameSuffix;
            }

            object licenseType;
            DE.Instance.Data.TryGetValue(877, out licenseType);
            if (licenseType != null)
            {
                vd.NALicenseType = (string)licenseType;
            }

            object activationType;
            DE.Instance.Data.TryGetValue(878, out activationType);
            if (activationType != null)
            {
                vd.NAActivationType = (string)activationType;
            }

            object licenseCode;
            DE.Instance.Data.TryGetValue(879, out licenseCode);
            if (licenseCode != null)
            {
                vd.NALicenseCode = (string)licenseCode;
            }

            object isFlag;
            DE.Instance.Data.TryGetValue(875, out isFlag);
            // A missing flag counts as false. A non-bool value throws InvalidCastException.
            vd.Is = isFlag != null && (bool)isFlag;

            if (versions == null) versions = new List<VersionData>();

            versions.Add(vd);

            return versions;
        }
    }
}
