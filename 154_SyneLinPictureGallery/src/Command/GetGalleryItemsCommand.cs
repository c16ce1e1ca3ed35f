/*
 * Collects the gallery items that match a template request. Execute reads the gallery's data
 * source as a template file manager and asks it for the matching records. It then looks up each
 * record's ID in the gallery and adds the items it finds to the argument's Result list. The caller
 * builds a GetGalleryItemsCommandArg, passes it to Execute and then reads Result.
 */
using SyneLin.PictureGallery.Model;
using SyneLin.PictureGallery.View;
using SyneLin.PictureGallery.VM;
using SyneLin.TemplateFileManager.Service;
using SyneLin.TemplateFileManagerUI.Commands;
using SyneLin.Templates;
using PrideZa.Mvvm.Command;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace SyneLin.PictureGallery.Command
{
    /// <summary>
    /// this command is used to obtain a datasource from the template manager (to prevent direct manipulation with datasource)
    /// </summary>
    internal class GetGalleryItemsCommand : CommandBase
    {
        /// <summary>
        /// fills GetGalleryItemsCommandArg.Result by items
        /// </summary>
        public override void Execute(object? parameter)
        {
            // Any other parameter type is ignored, and nothing is filled.
            if (parameter is GetGalleryItemsCommandArg)
            {
                GetGalleryItemsCommandArg arg = parameter as GetGalleryItemsCommandArg;
                // If the data source is not an ITemplateFilesManager, the cast yields null and
                // Result stays as it was.
                var templateFileManager = arg.Gallery.GetDataSource() as ITemplateFilesManager;

                if (templateFileManager != null)
                {
                    var records = templateFileManager.GetTemplate(arg.Filter);
                    foreach(var record in records)
                    {
                        var galleryItem = arg.Gallery.GetGalleryItem(record.ID);
                        // Records with no matching gallery item are skipped, so Result can hold
                        // fewer entries than there are records.
                        if (galleryItem != null)
                        {
                            // Result is only appended to, never cleared, so running one argument
                            // object twice gives duplicate items.
                            arg.Result.Add(galleryItem);
                        }
                    }
                }
            }
        }
    }

    internal class GetGalleryItemsCommandArg
    {
        public GetGalleryItemsCommandArg(ITemplateRequest filter, IPictureGallery gallery)
        {
            // Result starts empty so that Execute can add to it directly.
            Result = new List<IPictureGalleryItem>();
            Filter = filter;
            Gallery = gallery;
        }

        /// <summary>
        /// filter for items to download
        /// </summary>
        public ITemplateRequest Filter { get; private set; }

        /// <summary>
        /// result, filled after Execute
        /// </summary>
        public IList<IPictureGalleryItem> Result { get; set; }

        public IPictureGallery Gallery { get; private set; }
    }
}
