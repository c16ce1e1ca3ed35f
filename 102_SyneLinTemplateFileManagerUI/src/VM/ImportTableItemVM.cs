using SyneLin.Templates;
using System;
using System.Windows.Media.Imaging;
using GALVENO.Common;
using System.IO;

namespace SyneLin.TemplateFileManagerUI.VM
{
    /// <summary>
    /// One row of the import list. Name and Description are read from the manifest on every access.
    /// </summary>
    class ImportTableItemVM : NotifyPropertyChangedImpl
    {
        #region Fields
        string sourceFolder;
        string pathOfTree;
        TemplateFileManifest manifest;
        bool isSelected;
        #endregion Fields
        #region Constructors
        /// <summary>
        /// Initialises the new instance.
        /// </summary>
        /// <param name="sourceFolder">Source folder of the proposed import operation</param>
        /// <param name="pathOfTree">Path of the tree after successfull import,</param>
        /// <param name="manifest">Reference to the template manifest</param>
        public ImportTableItemVM(string sourceFolder, string pathOfTree, TemplateFileManifest manifest, Guid templateID)
        {
            this.sourceFolder = sourceFolder;
            this.pathOfTree = pathOfTree;
            this.manifest = manifest;
            ID = templateID;
            // Rows start selected, so every offered template is imported unless the user unchecks
            // it.
            IsSelected = true;
        }
        #endregion Constructors
        #region Properties        

        /// <summary>
        /// Determines wether the template will be imported or not when running Import operation.
        /// </summary>
        public bool IsSelected 
        {
            get
            {
                return isSelected;
            }
            set
            {
                isSelected = value;                
                RaisePropertyChanged();
            }
        }

        #region Manifest Properties
        /// <summary>
        /// Gets ID of the tempalte.
        /// </summary>
        public Guid ID { get; set; }

        /// <summary>
        /// Gets the name of the template
        /// </summary>
        public string Name { get { return manifest.Name; } }
        /// <summary>
        /// Gets the description of the template
        /// </summary>
        public string Description { get { return manifest.Description; } }
        #endregion Manifest Properties

        /// <summary>
        /// Gets name of the level folder the template will be imported to.
        /// </summary>
        public string PathOfTree { get { return pathOfTree; } }

        /// <summary>
        /// Builds a new image on every read. The combined path must be absolute or the Uri
        /// constructor throws. If ThumbnailFileName is itself rooted, Path.Combine ignores
        /// sourceFolder.
        /// </summary>
        public BitmapImage Thumbnail
        {
            get
            {
                Uri tu = new Uri(System.IO.Path.Combine(sourceFolder, manifest.ThumbnailFileName), UriKind.Absolute);
                var returnValue = new BitmapImage();
                returnValue.BeginInit();
                // OnLoad reads the whole file during EndInit and releases it, so the source file
                // is not held open. IgnoreImageCache forces a fresh read even when the same URI
                // was loaded before.
                returnValue.CacheOption = BitmapCacheOption.OnLoad;
                returnValue.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                returnValue.UriSource = tu;
                returnValue.EndInit();
                return returnValue;
            }
        }
        #endregion Properties
    }
}
