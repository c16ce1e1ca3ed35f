/*
 * Removes from a gallery's data source the template of each item in a list, skipping items whose
 * ID the manager does not know.
 */
using System;
using System.Collections.Generic;
using SyneLin.TemplateFileManager.Service;
using SyneLin.PictureGallery.Model;
using PrideZa.Mvvm.Command;

namespace SyneLin.PictureGallery.Command
{
    internal class DeleteGalleryItemCommand : CommandBase, IDisposable
    {
        private ITemplateFilesManager manager;

        public DeleteGalleryItemCommand(IPictureGallery gallery)
        {
            // Captured once; Dispose clears it, so Execute after Dispose throws on the first item.
            manager = gallery.GetDataSource() as ITemplateFilesManager;
        }

        public override void Execute(object parameter)
        {
            if (parameter != null)
            {
                // Any other parameter type, or null, makes Execute do nothing.
                var items = parameter as IList<IPictureGalleryItem>;
                if (items != null)
                {
                    foreach (var item in items)
                    {
                        // Looked up first so unknown IDs are skipped rather than passed to
                        // RemoveTemplate.
                        if (manager.GetTemplate(item.ID) != null)
                        {
                            manager.RemoveTemplate(item.ID);
                        }
                    }
                }
            }
        }

        public void Dispose()
        {
            manager = null;
        }
    }
}
