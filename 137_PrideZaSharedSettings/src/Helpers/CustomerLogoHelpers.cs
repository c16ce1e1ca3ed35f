using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

using GALVENO.ApplicationSettings;
using GALVENO.Services.Common.Setup;
using GALVENO.Services.Setup;
using GALVENO.Units;

namespace PrideZa.SharedSettings.Helpers
{
	public static class CustomerLogoHelpers
	{
		/// <summary>
		/// Gets the application logo displayed in the top left corner
		/// </summary>
		/// <returns>byte[] representation of the application logo.</returns>
		public static byte[] GetDefaultLogo()
		{
			// The resource name depends on the assembly's default namespace and folder; if that
			// changes, the stream comes back null and the Seek call throws.
			using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("PrideZa.SharedSettings.Pictures.IdeaLogo136.png"))
			using (var memoryStream = new MemoryStream())
			{
				stream.Seek(0, SeekOrigin.Begin);
				stream.CopyTo(memoryStream);
				return memoryStream.ToArray();
			}
		}

		/// <summary>
		/// Gets the path where the customer's logo is stored
		/// </summary>
		public static string GetCustomerLogoFilePath()
		{
			// Throws NullReferenceException when the assembly has no AssemblyCompanyAttribute.
			string company = ((AssemblyCompanyAttribute)Attribute.GetCustomAttribute(typeof(CustomerLogoHelpers).Assembly, typeof(AssemblyCompanyAttribute))).Company;
			// Spaces in the company name become underscores, so "A B" gives the folder "A_B" under
			// local application data.
			string folderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), company.Replace(' ', '_'));
			// Creates the folder so callers can write the logo at once; this does nothing if the
			// folder already exists.
			Directory.CreateDirectory(folderPath);

			// The file itself may not exist, so callers must check before reading it.
			return Path.Combine(folderPath, "CustomerLogo.png");
		}
	}
}
