using System.Collections.Generic;
using System.Reflection;
using SyneLin.PictureGallery.Model;
using SyneLin.PictureGallery.Properties;
using SyneLin.Templates;
using PrideZa.Mvvm.Command;

namespace SyneLin.PictureGallery.VM
{
  /// <summary>
  /// ViewModel used by the view. Allows user to view/manage the picture entry
  /// </summary>
  [Obfuscation(Exclude = true, ApplyToMembers = true)]
  class MultisellectGalleryItemVM
  {

    public MultisellectGalleryItemVM()
    {
      // The list starts empty and is never replaced, only filled, since the setter is private.
      SelectedItems = new List<GalleryItemVM>();
    }

    public List<GalleryItemVM> SelectedItems { get; private set; }
  }
}
