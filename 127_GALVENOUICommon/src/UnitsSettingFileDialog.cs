using System.Windows;

using GALVENO.Common.UnitConverters;

namespace GALVENO.UI.Common
{
	/// <summary>
	/// File Dialog Helper for UnitsSetting XML file.
	/// </summary>
	public static class UnitsSettingFileDialog
	{
		private const string XmlFilter = "XML Files (.xml)|*.xml";

		/// <summary>
		/// Import Settings.
		/// </summary>
		/// <param name="settings"></param>
		/// <returns></returns>
		public static bool Import(UnitsSetting settings)
		{
			string path = FileDialogHelper.OpenFile(XmlFilter);
			// null means the dialog was cancelled; this returns false without a message.
			if (path == null) return false;

			// Returns true only when ImportFrom succeeds.
			if (settings.ImportFrom(path)) return true;

			MessageBox.Show("Units Setting XML file canot be imported correctly. The file is probably out of date or it is not the correct Units Setting file.");
			return false;
		}

		/// <summary>
		/// Export Settings.
		/// </summary>
		/// <param name="settings"></param>
		public static void Export(UnitsSetting settings)
		{
			string path = FileDialogHelper.SaveFile(XmlFilter);
			// A cancelled dialog exports nothing.
			if (path != null)
			{
				settings.ExportTo(path);
			}
		}
	}
}
