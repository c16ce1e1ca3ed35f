using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;

namespace SyneLin.Connections
{
	public static partial class ConDesignItemTools
	{
		#region operations

		/// <summary>
		/// Rewrites every positive integer in the text through conversionTable; numbers absent from
		/// the table, or a null table, are left unchanged. actualOperationId is not read.
		/// </summary>
		public static StringBuilder ReplaceOperationsId(string sequenceInXml, Dictionary<int, int> conversionTable, int actualOperationId = 0)
		{
			// lambda for string of int
			string Replace(System.Text.RegularExpressions.Match match)
			{
				// Numbers too large for Int32 fail TryParse and are kept as written.
				if (!Int32.TryParse(match.Groups[0].Value, out int val) || conversionTable == null || !conversionTable.TryGetValue(val, out int newNumber))
				{
					return match.Value;
				}
				// A mapping to zero or a negative number marks the operation invalid and inserts
				// InvalidOperatonText instead of the number.
				return newNumber > 0 ? newNumber.ToString() : InvalidOperatonText;
			}

			// The pattern skips leading zeros, so "007" is matched as "7", and zero alone never
			// matches; e.g. with table {3→5}, "a3b30" becomes "a5b30".
			StringBuilder result = new StringBuilder(System.Text.RegularExpressions.Regex.Replace(sequenceInXml, "[1-9][0-9]*", Replace)); // (1-9) anything in 1-9, next can be with whichever significance 0-9
			return result;
		}
		#endregion

		#region DeserializeObjectFromJSONString

		/// <summary>
		/// Deserializes given json string
		/// </summary>
		/// <typeparam name="T">Type of object which is stored in json string</typeparam>
		/// <param name="json">Json string to deserialize</param>
		/// <returns>Deserialized object</returns>
		public static T DeserializeObjectFromJSON<T>(string json)
		{
			JsonSerializerSettings jsonSettings = new JsonSerializerSettings();
			// PrivateSetterResolver lets properties with private setters be populated during
			// deserialization.
			jsonSettings.ContractResolver = new PrivateSetterResolver();
			jsonSettings.Formatting = Formatting.None;

			JsonSerializerSettings jsonTableSettings = jsonSettings;
			return JsonConvert.DeserializeObject<T>(json, jsonTableSettings);
		}
		#endregion
	}
}
