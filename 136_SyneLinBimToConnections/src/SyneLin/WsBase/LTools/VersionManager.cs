/*
 * Appends one VersionData entry stamped with the current time, the caller's origin and the
 * executing assembly's version, with remaining fields filled from values stored under fixed
 * integer keys in DE.Instance.Data. A null list is replaced by a new one, so callers must keep the
 * returned list.
 */
using System.Collections.Generic;
using System;
using SyneLin.WsBasicTypes.Data;
using GALVENO.Common;
using SyneLin.LTools.Data;
using System.Reflection;

namespace SyneLin.WsBase.LTools
{
	internal static class VersionManager
	{
		private const int NACompany = 868;
		private const int NAID = 867;
		private const int NACustomer = 864;
		private const int NALicenseTypeString = 877;
		private const int NAActivationTypeString = 878;
		private const int NALicenseCodeString = 879;
		private const int NACompanyInitialized = 875;

		internal static List<VersionData> SetActualVersion(List<VersionData> list, string from = "")
		{
			VersionData li = new VersionData();
			li.Date = DateTime.Now;
			li.From = from;
			li.Vs = Assembly.GetExecutingAssembly().GetName().Version.ToString();
			object valueL, valueID, valueCN, valueNaLT, valueNaAT, valueNaLC, valueCI;
			IDictionary<int, object> data = DE.Instance.Data;
			data.TryGetValue(NACompany, out valueL);
			// A missing key leaves the out value null, so each field is set only when its key is
			// present.
			if (valueL != null)
			{
				LData l = (LData)valueL;
				li.Name = l.CName;
			}
			data.TryGetValue(NAID, out valueID);
			if (valueID != null)
				li.ID = (string)valueID;

			data.TryGetValue(NACustomer, out valueCN);
			// Appended rather than assigned, so a name already set from the earlier entry is
			// joined with this value.
			if (valueCN != null)
				li.Name += (string)valueCN;


			// NA

			data.TryGetValue(NALicenseTypeString, out valueNaLT);
			if (valueNaLT != null)
				li.NALicenseType = (string)valueNaLT;

			data.TryGetValue(NAActivationTypeString, out valueNaAT);
			if (valueNaAT != null)
				li.NAActivationType = (string)valueNaAT;

			data.TryGetValue(NALicenseCodeString, out valueNaLC);
			if (valueNaLC != null)
				li.NALicenseCode = (string)valueNaLC;

			data.TryGetValue(NACompanyInitialized, out valueCI);
			li.Is = valueCI != null && (bool) valueCI;

			if (list == null)
				list = new List<VersionData>();

			list.Add(li);
			return list;
		}

	}
}
