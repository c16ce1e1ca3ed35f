using System.Collections.Generic;

namespace SyneLin.LTools
{
	/// <summary>
	/// The licence configuration of a program: licence type, the disabled and the floating
	/// (checked-out) modules, whether the licence dialog is shown, the key and the HASP key's address.
	/// </summary>
	public interface IConfig
	{
		int LType { get; set; }

		List<int> Disabled { get; set; }

		List<int> CModules { get; set; }

		bool UseCModules { get; set; }

		bool ShowDlg { get; set; }

		string Key { get; set; }

		string HaspKeyAddress { get; set; }
	}
}
