/*
 * Joins the lines with the platform newline and passes them, with the file path, to an encryption
 * method loaded by reflection from a library beside this assembly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace AnalysisModel
{
	internal class EncryptHelper
	{
		internal static void WriteToFile(string inputFile, IList<string> writerStrings)
		{
			try
			{
				GetMethod();
				encrypt.Invoke(null, new object[] { inputFile, string.Join(Environment.NewLine, writerStrings) });
			}
			catch (Exception)
			{
			}
		}

		private static void GetMethod()
		{
			// The lookup runs once and is cached in the static field. The library file chosen
			// depends on process bitness.
			if (encrypt == null)
			{
				string dll = Environment.Is64BitProcess ? "EncryptLibManaged64" : "EncryptLibManaged";
				Assembly _assembly = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), $"{dll}.dll"));
				var encryptLibType = _assembly.GetType("EncryptLibManaged.EncryptHelperClass");
				encrypt = encryptLibType.GetMethod("EncryptToFile");
			}
		}


		static MethodInfo encrypt = null;
	}
}
