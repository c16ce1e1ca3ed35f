using System;
using System.Collections.Generic;
using System.IO;
using SyneLin.PictureGallery.Model;
using SyneLin.TemplateFileManager.Service;
using SyneLin.Templates;

namespace SyneLin.PictureGallery
{
    /// <summary>
    /// Makes the gallery of a folder (its template store) and the template of a new entry: the
    /// entry's file "ID.galleryitem", its manifest (thumbnail: the entry's picture; a KeyWord tag per
    /// keyword) beside it.
    /// </summary>
    public class PictureGalleryFactory : IPictureGalleryFactory
    {
        public const string GalleryItemExtension = ".galleryitem";

        public IPictureGallery CreatePictureGallery(string rootFolder)
        {
            return new PictureGallery(rootFolder);
        }

        public string CreatePictureGalleryItemTemplate(string directory, IPictureGalleryItem item, List<string> keywords)
        {
            if (item.ID == Guid.Empty)
            {
                item.ID = Guid.NewGuid();
            }

            var manifest = new TemplateFileManifest
            {
                Name = item.Name,
                Description = item.Description,
                TemplateFileName = item.ID.ToString() + GalleryItemExtension,
                ThumbnailFileName = item.PictureFileName,
            };
            if (keywords != null)
            {
                foreach (string keyword in keywords)
                {
                    manifest.TaggedAttributes.Add(new TaggedAttribute { Tag = "KeyWord", Value = keyword });
                }
            }

            PictureGalleryHelper.SerializeGaleryItemInstance(Path.Combine(directory, manifest.TemplateFileName), item);
            string manifestFileName = Path.Combine(directory, manifest.TemplateFileName + ".manifest");
            PictureGalleryHelper.SerializeManifest(manifestFileName, manifest);
            return manifestFileName;
        }
    }

    /// <summary>
    /// The gallery of a folder: the template store of the folder; disposing it closes the store.
    /// </summary>
    internal class PictureGallery : IPictureGallery, IDisposable
    {
        private TemplateFilesManager manager;

        public PictureGallery(string rootFolder)
        {
            manager = new TemplateFilesManager(rootFolder);
        }

        public object GetDataSource()
        {
            return manager;
        }

        public IPictureGalleryItem GetGalleryItem(Guid id)
        {
            var record = manager.GetTemplate(id);
            if (record == null)
            {
                return null;
            }

            IPictureGalleryItem item = null;
            PictureGalleryHelper.TryCreateGaleryItemInstance(record.FileName, manager.GetRootDirectory(), ref item);
            return item;
        }

        public void Dispose()
        {
            if (manager != null)
            {
                manager.Dispose();
                manager = null;
            }
        }
    }
}
