using System.Windows.Controls;

namespace SyneLin.Controls
{
	/// <summary>
	/// interface for common control for selected items and visiblity settings
	/// </summary>
	public interface ITable1x2
	{
		/// <summary>
		/// Set control for master and slave panel
		/// </summary>
		/// <param name="master"></param>
		/// <param name="slave"></param>
		void SetContent(Control master, Control slave);

		/// <summary>
		/// Releses all childrens
		/// </summary>
		void Release();

		/// <summary>
		/// if both columns are shown
		/// </summary>
		bool IsTwo { get; }
	}
}
