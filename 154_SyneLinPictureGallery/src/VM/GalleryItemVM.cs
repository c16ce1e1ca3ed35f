/*
 * Presents one gallery entry, a TemplateFileManifest, to the view. One constructor takes an
 * already loaded manifest. The other keeps only the manifest file name, and the Model getter loads
 * the manifest and its gallery item on first access. Name and Description turn stored values
 * containing #LNG into text from the resources, and they write edits back to both the manifest and
 * GalleryItem while setting IsModified. Thumbnail and OpenCmd resolve file names against the root
 * folder.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Media.Imaging;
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
  class GalleryItemVM
  {
    /// <summary>
    /// The id given here is a tree item ID, or Guid.Empty when no template is selected. GalleryItem
    /// is whatever the helper leaves in item, which starts as null.
    /// </summary>
    public GalleryItemVM(TemplateFileManifest model, Guid id, string rootFolder)
    {
      this.model = model;
      this.manifestLoaded = true;
      IPictureGalleryItem item = null;
      PictureGalleryHelper.TryCreateGaleryItemInstance(model.TemplateFileName, rootFolder, ref item);
      GalleryItem = item;
      this.rootFolder = rootFolder;
      ID = id;

      OpenCmd = new DelegateCommand<object>(this.Open);
    }

    public GalleryItemVM(string manifestFileName, Guid id, string rootFolder)
    {
      this.manifestFN = manifestFileName;
      manifestLoaded = false;
      this.rootFolder = rootFolder;
      ID = id;
      OpenCmd = new DelegateCommand<object>(this.Open);
    }

    public string Name
    {
      get
      {
        if (this.Model.Name == null)
        {
          return string.Empty;
        }
        // The resource key is everything after the first '#'. For example, "#LNG_Title" has '#' at
        // index 0 and length 10, so Substring(1, 9) gives "LNG_Title". An empty or missing
        // resource falls back to the stored text.
        if (this.Model.Name.Contains("#LNG"))
        {
          int sharpCharPosition = (this.Model.Name.IndexOf('#'));
          string resourceManagerKeyName = this.Model.Name.Substring(sharpCharPosition + 1, ((this.Model.Name.Length - sharpCharPosition) - 1));
          string resourceManagerValue = Resources.ResourceManager.GetString(resourceManagerKeyName);
          if (!string.IsNullOrEmpty(resourceManagerValue))
          {
            return resourceManagerValue;
          }
        }
        return this.Model.Name;
      }
      set
      {

        if (this.Model.Name == null)
        {
          this.Model.Name = string.Empty;
        }
        // If the stored text is a resource key whose resolved text equals the incoming value, the
        // key is kept and IsModified is not set, so writing back the displayed text changes
        // nothing.
        if (this.Model.Name.Contains("#LNG"))
        {
          int sharpCharPosition = (this.Model.Name.IndexOf('#'));
          string resourceManagerKeyName = this.Model.Name.Substring(sharpCharPosition + 1, ((this.Model.Name.Length - sharpCharPosition) - 1));
          string resourceManagerValue = Resources.ResourceManager.GetString(resourceManagerKeyName);
          if (resourceManagerValue == value)
          {
            return;
          }
        }

        // IsModified is raised only by a real difference and is never cleared by this class.
        if (this.Model.Name != value)
          this.isModified = true;

        this.Model.Name = value;
        if (GalleryItem != null)
          GalleryItem.Name = value;
      }
    }


    public string Description
    {
      get
      {
        if (this.Model.Description == null)
        {
          return string.Empty;
        }
        if (this.Model.Description.Contains("#LNG"))
        {
          int sharpCharPosition = (this.Model.Description.IndexOf('#'));
          string resourceManagerKeyName = (this.Model.Description.Substring(sharpCharPosition + 1, ((this.Model.Description.Length - sharpCharPosition) - 1)));
          string resourceManagerValue = Resources.ResourceManager.GetString(resourceManagerKeyName);
          if (!string.IsNullOrEmpty(resourceManagerValue))
          {
            return resourceManagerValue;
          }
        }
        return this.Model.Description;
      }
      set
      {
        if (this.Model.Description == null)
        {
          this.Model.Description = string.Empty;
        }
        // Same rule as for Name: a value equal to the resolved resource text leaves the key in
        // place.
        if (this.Model.Description.Contains("#LNG"))
        {
          int sharpCharPosition = (this.Model.Description.IndexOf('#'));
          string resourceManagerKeyName = (this.Model.Description.Substring(sharpCharPosition + 1, ((this.Model.Description.Length - sharpCharPosition) - 1)));
          string resourceManagerValue = Resources.ResourceManager.GetString(resourceManagerKeyName);
          if (resourceManagerValue == value)
          {
            return;
          }
        }

        if (this.Model.Description != value)
          this.isModified = true;

        this.Model.Description = value;
        if (GalleryItem != null)
          GalleryItem.Description = value;

      }
    }

    public BitmapImage Thumbnail
    {
      get
      {
        // A new bitmap is built on every get. OnLoad reads the whole file during EndInit, so the
        // file is not left open afterwards.
        Uri uri = new Uri(Path.Combine(rootFolder, this.Model.ThumbnailFileName), UriKind.Absolute);
        BitmapImage bitmapImage = new BitmapImage();
        bitmapImage.BeginInit();
        bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
        bitmapImage.CreateOptions = BitmapCreateOptions.IgnoreColorProfile;
        bitmapImage.UriSource = uri;
        bitmapImage.EndInit();
        return bitmapImage;
      }
    }
    public bool IsModified
    {
      get { return this.isModified; }
    }

    public Guid ID { get; set; }

    public TemplateFileManifest Model
    {
      get
      {
        // When loading fails, manifestLoaded stays false, so the next access tries again. Name,
        // Description and Thumbnail all go through this getter.
        if (!manifestLoaded)
        {
          if (PictureGalleryHelper.TryCreateManifestInstance(rootFolder, manifestFN, out model))
          {
            IPictureGalleryItem item = null;
            PictureGalleryHelper.TryCreateGaleryItemInstance(model.TemplateFileName, rootFolder, ref item);
            GalleryItem = item;
            manifestLoaded = true;
          }
        }
        return model;
      }
    }
    public IPictureGalleryItem GalleryItem { get; set; }

    public DelegateCommand<object> OpenCmd { get; set; }

    private void Open(object parameter)
    {
      // The parameter is taken as a path relative to rootFolder, and the combined path is passed
      // to Process.Start.
      System.Diagnostics.Process.Start(new ProcessStartInfo(Path.Combine(rootFolder, parameter.ToString())));
    }


    private TemplateFileManifest model;
    private string manifestFN;
    private bool manifestLoaded;
    private string rootFolder;
    private bool isModified;
  }
}
