/*
 * Contract for an object that tracks the selected connection typology, can show a typology in the
 * 3D scene, and exposes commands to start, finish or cancel a selection.
 */
using System.ComponentModel;
using System.Windows.Input;
using PrideZa.ConDesignProposer.Common;

namespace ConDesignBrowserUI
{
	/// <summary>
	/// Represents connection selection manager.
	/// </summary>
	public interface IConTypologySelection : INotifyPropertyChanged
	{
		ConTypology SelectedTypology { get; set; }

		void PresentIn3DScene(ConTypology typology);

		ICommand SelectionCommand { get; }

		ICommand FinishSelectionCommand { get; }

		ICommand CancelSelectionCommand { get; }

		bool SelectionInProgress { get; }
	}
}
