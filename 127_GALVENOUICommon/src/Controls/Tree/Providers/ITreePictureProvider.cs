/*
 * Each getter takes no arguments and returns one icon path as a string, covering tree actions such
 * as add, copy, delete, rename, edit, change and clean, and item kinds such as concrete or
 * cross-section; being internal, it is visible only inside this assembly.
 */
namespace GALVENO.UI.Common.Controls.Tree.Providers
{
    /// <summary>
    /// Provides paths for icons inside the tree.
    /// </summary>
    internal interface ITreePictureProvider
    {
        string GetAddPicture();
        string GetCopyPicture();
        string GetDeletePicture();
        string GetRenamePicture();
        string GetEditPicture();
        string GetChangePicture();
        string GetSaveToMPRLPicture();
        string GetCleanPicture();
        string GetConcretePicture();
        string GetReinforcementPicture();
        string GetPrestressingSteelPicture();
        string GetCrossSectionPicture();
        string GetParametricPicture();
    }
}
