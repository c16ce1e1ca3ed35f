/*
 * Supplies fixed resource paths to the XAML icon files used for tree commands (add, copy, delete,
 * rename, edit, change, save, clean) and for concrete, reinforcement, prestressing steel,
 * cross-section and parametric nodes. Each getter returns a constant string and keeps no state.
 * ImageSourceHelper.GetImageSourceFromURI uses the .xaml ending to pick its loading branch. It
 * takes the file name after the last '/' as the resource key stem.
 */
namespace GALVENO.UI.Common.Controls.Tree.Providers
{
	public class TreePictureProvider : ITreePictureProvider
	{
		public string GetAddPicture()
		{
			return "/CI.MainAppResources;component/Images/UI/ImageResources/C_Add.xaml";
		}

		public string GetCopyPicture()
		{
			return "/CI.MainAppResources;component/Images/UI/ImageResources/C_Copy.xaml";
		}

		public string GetDeletePicture()
		{
			return "/CI.MainAppResources;component/Images/UI/ImageResources/C_Delete.xaml";
		}

		public string GetRenamePicture()
		{
			return "/CI.MainAppResources;component/Images/UI/ImageResources/C_Rename.xaml";
		}

		public string GetEditPicture()
		{
			return "CI.MainAppResources;component/Images/UI/ImageResources/C_Edit.xaml";
		}

		public string GetChangePicture()
		{
			return "CI.MainAppResources;component/Images/UI/ImageResources/C_Change.xaml";
		}

		public string GetSaveToMPRLPicture()
		{
			return "CI.MainAppResources;component/Images/UI/ImageResources/C_MPRL_save.xaml";
		}

		public string GetCleanPicture()
		{
			return "CI.MainAppResources;component/Images/UI/ImageResources/C_Clean.xaml";
		}

		public string GetConcretePicture()
		{
			return "CI.MainAppResources;component/Images/UI/ImageResources/C_Concrete.xaml";
		}

		/// <summary>
		/// The file name, not the method name, sets the resource key stem, here D_Rebars.
		/// </summary>
		public string GetReinforcementPicture()
		{
			return "CI.MainAppResources;component/Images/UI/ImageResources/D_Rebars.xaml";
		}

		public string GetPrestressingSteelPicture()
		{
			// The key stem comes from D_prestress_steel, so the lookup is case-sensitive to that
			// spelling.
			return "CI.MainAppResources;component/Images/UI/ImageResources/D_prestress_steel.xaml";
		}

		public string GetCrossSectionPicture()
		{
			return "CI.MainAppResources;component/Images/UI/ImageResources/C_Cross-section.xaml";
		}

		public string GetParametricPicture()
		{
			return "/CI.MainAppResources;component/Images/UI/ImageResources/C_Parametric.xaml";
		}
	}
}
