/*
 * Appends a record of the running version to a list and creates the list when it is null. The
 * record holds the current time, the caller's source tag and the executing assembly's version. It
 * also holds values read by integer key from the shared GALVENO.Common.DE.Instance.Data store. A
 * missing key leaves the matching field at its default.
 */
using System;
using System.Collections.Generic;
using GALVENO.Common;
using SyneLin.WsBasicTypes.Data;
using Data = SyneLin.LTools.Data;

namespace SyneLin.WsBase.LTools
{
  internal static class VersionManager
  {
    internal static List<VersionData>? SetActualVersion(List<VersionData>? list, string from = "")
    {
      VersionData versionData = new VersionData()
      {
        Date = DateTime.Now,
        From = from,
        Vs = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString()
      };
      object licenseDataValue;
      // TryGetValue leaves the out value null when the key is missing, so each null check skips
      // absent entries. A present value of a different type makes the cast throw
      // InvalidCastException.
      GALVENO.Common.DE.Instance.Data.TryGetValue(868, out licenseDataValue);
      if (licenseDataValue != null)
      {
        Data.LData ldata = (Data.LData) licenseDataValue;
        versionData.Name = ldata.CName;
      }
      object idValue;
      GALVENO.Common.DE.Instance.Data.TryGetValue(867, out idValue);
      if (idValue != null)
        versionData.ID = (string) idValue;
      object nameSuffixValue;
      GALVENO.Common.DE.Instance.Data.TryGetValue(864, out nameSuffixValue);
      // Appends to whatever Name already holds, which is the key-868 name if one was found.
      if (nameSuffixValue != null)
        versionData.Name += (string) nameSuffixValue;
      object licenseTypeValue;
      GALVENO.Common.DE.Instance.Data.TryGetValue(877, out licenseTypeValue);
      if (licenseTypeValue != null)
        versionData.NALicenseType = (string) licenseTypeValue;
      object activationTypeValue;
      GALVENO.Common.DE.Instance.Data.TryGetValue(878, out activationTypeValue);
      if (activationTypeValue != null)
        versionData.NAActivationType = (string) activationTypeValue;
      object licenseCodeValue;
      GALVENO.Common.DE.Instance.Data.TryGetValue(879, out licenseCodeValue);
      if (licenseCodeValue != null)
        versionData.NALicenseCode = (string) licenseCodeValue;
      object isValue;
      GALVENO.Common.DE.Instance.Data.TryGetValue(875, out isValue);
      // A missing key gives false instead of a failed unboxing.
      versionData.Is = isValue != null && (bool) isValue;
      // A null list is replaced by a new one; otherwise the caller's list is changed in place and
      // the same reference is returned.
      if (list == null)
        list = new List<VersionData>();
      list.Add(versionData);
      return list;
    }
  }
}
