using SyneLin.PictureGallery.Command;
using SyneLin.PictureGallery.Model;
using SyneLin.PictureGallery.VM;
using SyneLin.Templates;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;

namespace SyneLin.PictureGallery
{
  /// <summary>
  /// Entry point for external modules. Expose methods for showing dialog and accessing
  /// the repository
  /// </summary>
  public class PictureGalleryController : IPictureGalleryController, IPictureGalleryControllerCore, IDisposable
  {
    #region IPictureGalleryController methods

    /// <summary>
    /// One factory serves every call and is also handed out by GetFactory, so callers share it.
    /// </summary>
    private readonly PictureGalleryFactory factory = new PictureGalleryFactory();

    public PictureGalleryController()
    {
      // Keys are registration IDs; each maps to the list of presenters registered under it.
      register = new Dictionary<Guid, IList<IGalleryItemPresenter>>();
    }


    /// <summary>
    /// Must be called before any gallery operation, since every one combines this root with
    /// "Gallery" and Path.Combine throws on a null root.
    /// </summary>
    public void SetProjectRootDirectory(string root)
    {
      this.directory = root;
    }

    /// <summary>
    /// Add picture into the gallery, where pictureFullFileName is the full file
    /// name to the picture to be added into the gallery, newItem is extra data
    /// for the newly created entry.
    /// </summary>
    public Guid AddPictureIntoGallery(Window windowOwner,
      string pictureFullFileName, IPictureGalleryItem newItem, List<string> keywords, Guid lastSelectedTreeItemID)
    {
      // The template manifest is created next to the picture, in the picture's own folder.
      string pictureDirName = Path.GetDirectoryName(pictureFullFileName);
      string templateFileManifestFileName = factory.CreatePictureGalleryItemTemplate(
        pictureDirName, newItem, keywords);

      // Returns the tree item ID the add dialog ended with, so the caller can pass it back as
      // lastSelectedTreeItemID next time.
      return AddPictureIntoGallery(windowOwner, templateFileManifestFileName, lastSelectedTreeItemID);
    }


    /// <summary>
    /// Show gallery with a dialog allowing adding new entries
    /// </summary>
    public void ShowGalleryDialog(IList<Tuple<string, ITemplateRequest>> filter, Window windowOwner)
    {
      // Each call opens a fresh gallery over the "Gallery" subfolder and disposes it once the
      // dialog returns.
      var currGalleryRootFolder = Path.Combine(directory, @"Gallery");
      var gallery = factory.CreatePictureGallery(currGalleryRootFolder);

      var cmd = new OpenGalleryUICommand(gallery);
      var cmdArg = new OpenGalleryUICommandArg(filter, windowOwner);
      cmd.Execute(cmdArg);

      ((IDisposable)gallery).Dispose();
      // Collecting right after the dialog closes lets file handles held by released images and
      // data be freed before the caller touches the files again.
      GC.Collect();
    }


    /// <summary>
    /// Returns the list of items specified by the filter. Only items matching the
    /// filter are returned
    /// </summary>
    public IList<IPictureGalleryItem> GetGalleryItems(ITemplateRequest filter)
    {
      // The gallery is disposed before returning, so the result list must not depend on it staying
      // open.
      var gallery = factory.CreatePictureGallery(Path.Combine(directory, @"Gallery"));
      var cmd = new GetGalleryItemsCommand();
      var cmdArg = new GetGalleryItemsCommandArg(filter, gallery);
      cmd.Execute(cmdArg);

      ((IDisposable)gallery).Dispose();

      return cmdArg.Result;
    }

    /// <summary>
    /// Remove the specified collection of items from the registered gallery
    /// </summary>
    public void RemoveGalleryItems(IList<IPictureGalleryItem> items)
    {
      var gallery = factory.CreatePictureGallery(Path.Combine(directory, @"Gallery"));
      var cmd = new DeleteGalleryItemCommand(gallery);
      cmd.Execute(items);

      // The command is disposed before the gallery it was built over.
      cmd.Dispose();
      ((IDisposable)gallery).Dispose();
      GC.Collect();
    }


    /// <summary>
    /// Add a Presenter object to the register. Every registered object will be used
    /// as Visitor after the gallery selected file is closed.
    /// </summary>
    public void RegisterPresenter(IGalleryItemPresenter presenter)
    {
      // A registration ID may be used once; registering it again throws instead of replacing or
      // merging.
      if (register.ContainsKey(presenter.RegistrationID))
        throw new ArgumentException(string.Format("The presenter with registration id {0} has already been registered.",
          presenter.RegistrationID));

      register.Add(presenter.RegistrationID, new List<IGalleryItemPresenter>() { presenter });
    }

    /// <summary>
    /// Add a list of the Presenter object to the register. Every registered object will be used
    /// as Visitor after the gallery selected file is closed.
    /// </summary>
    public void RegisterMultiPresenter(Guid registrationID, IList<IGalleryItemPresenter> presenters)
    {
      if (register.ContainsKey(registrationID))
        throw new ArgumentException(string.Format("The presenter with registration id {0} has already been registered.",
          registrationID));

      // The caller's list is stored as given, not copied, so later changes to it show up in the
      // register.
      register.Add(registrationID, presenters);
    }

    /// <summary>
    /// Removes the presenter object from the register
    /// </summary>
    public void UnregisterPresenter(Guid registrationID)
    {
      // Unknown IDs are ignored.
      if (register.ContainsKey(registrationID))
        register.Remove(registrationID);
    }


    public IList<IGalleryItemPresenter> GetPresenter(Guid registrationID)
    {
      IList<IGalleryItemPresenter> presenters = null;
      // Returns null when the ID is not registered.
      register.TryGetValue(registrationID, out presenters);

      return presenters;
    }


    public IPictureGalleryFactory GetFactory()
    {
      return factory;
    }

    #endregion


    #region private methods

    /// <summary>
    /// Overload with the template file manifest name, instead of the picture name
    /// </summary>
    private Guid AddPictureIntoGallery(Window windowOwner, string templateFileManifest,
      Guid lastSelectedTreeItemID)
    {
      var gallery = factory.CreatePictureGallery(Path.Combine(directory, @"Gallery"));
      var cmd = new AddItemIntoPictureGalleryUICommand();
      cmd.Execute(new AddItemIntoPictureGalleryUICommandArg(templateFileManifest,
        windowOwner, lastSelectedTreeItemID, gallery));

      ((IDisposable)gallery).Dispose();
      GC.Collect();

      return cmd.SelectedTreeItemID;
    }

    #endregion


    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
      if (!disposed)
      {
        if (disposing)
        {
          //Dispose the items in the register
          foreach (KeyValuePair<Guid, IList<IGalleryItemPresenter>> pair in register)
          {
            // Only the stored list is checked for IDisposable, not the presenters inside it.
            if (pair.Value is IDisposable)
              ((IDisposable)pair.Value).Dispose();
          }

          register.Clear();
        }

        disposed = true;
      }
    }

    private Dictionary<Guid, IList<IGalleryItemPresenter>> register;

    private string directory;
    private bool disposed;
  }
}
