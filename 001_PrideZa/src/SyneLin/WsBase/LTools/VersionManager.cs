/*
 * Appends a record of the running version to a history list and fills it from the shared
 * DE.Instance.Data dictionary. Each optional field is read under a fixed integer key and set only
 * when that key is present, so missing keys leave the record's defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using SyneLin.WsBasicTypes.Data;
using SyneLin.LTools;
using SyneLin.LTools.Data;
using SyneLin.WsBase;
using GALVENO.Common;

namespace SyneLin.WsBase.LTools
{
   static class VersionManager
   {
         /// <summary>
         /// Returns the list it was given with one record appended, or a new one-element list when
         /// list is null. The record holds the current local time, from as given, and the executing
         /// assembly's version.
         /// </summary>
         internal static List<VersionData> SetActualVersion(List<VersionData> list, string from = "")
         {
              
                        VersionData nextV = new VersionData
                        {
                           Date = DateTime.Now,
                           From = from,
                           Vs = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString()
                        };

                        object obj;
                        ((Dictionary<int, object>)GALVENO.Common.DE.Instance.Data).TryGetValue(868, out obj);
                        if (obj != null)
                        {
                           LData data = (LData)obj;
                           nextV.Name = data.CName;
                        }
                        object mail;
                        ((Dictionary<int, object>)GALVENO.Common.DE.Instance.Data).TryGetValue(867, out mail);
                        if (mail != null)
                        {
                           nextV.ID = (string)mail;
                        }          
                  object modCheck;            
                        ((Dictionary<int, object>)GALVENO.Common.DE.Instance.Data).TryGetValue(864, out modCheck);
                        if (modCheck != null) 
                        {
                           nextV.Name += (string)modCheck;
                        }
                        object naLicType;
                        ((Dictionary<int, object>)DE.Instance.Data).TryGetValue(877, out naLicType);
                        if (naLicType != null)
                        {
                            string strNALicType = (string)naLicType;
                            nextV.NALicenseType = strNALicType;
                        }

                        object naActType;
                        ((Dictionary<int, object>)DE.Instance.Data).TryGetValue(878, out naActType);
                        if (naActType != null)
                        {
                            string strNAActType = (string)naActType;
                            nextV.NAActivationType = strNAActType;
                        }
                        object naLicCode;
                        ((Dictionary<int, object>)DE.Instance.Data).TryGetValue(879, out naLicCode);
                        if (naLicCode != null)
                        {
                            string strNALicCode = (string)naLicCode;
                            nextV.NALicenseCode = strNALicCode;
                        }

                        object microsLib;
                        ((Dictionary<int, object>)GALVENO.Common.DE.Instance.Data).TryGetValue(875, out microsLib);
                        // True only when key 875 holds boolean true; a missing entry gives false.
                        nextV.Is = microsLib != null && (bool)microsLib ? true : false; 
                

                        if (list == null)
                            list = new List<VersionData>();
                        list.Add(nextV);
                        return list;
                    }       
      
   }
}
