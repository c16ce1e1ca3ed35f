using System.Windows.Media;

namespace CI.CommonUI.Controls
{
	/// <summary>
	/// What a program's brand sets on its main window: the text after the title and the image of
	/// the file menu (004's App.SetBrand).
	/// </summary>
	public interface IWindowProperties
	{
		string MainTitlePostfix { get; set; }

		ImageSource MenuFileImage { get; set; }
	}
}
