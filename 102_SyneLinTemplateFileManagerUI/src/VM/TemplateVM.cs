/*
 * View model that wraps a template manifest for display and editing. The manifest is either
 * supplied ready-made or loaded lazily from its XML file the first time Model is read. Name and
 * Description resolve "#LNG" placeholders through the resource table. They also track whether a
 * real edit happened. Thumbnail paths and files opened by OpenCmd are resolved against the root
 * folder of the template structure.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using System.Xml.Serialization;
using SyneLin.Controls;
using SyneLin.Templates;
using SyneLin.TemplateFileManagerUI.Commands;
using SyneLin.TemplateFileManagerUI.Properties;
using PrideZa.Mvvm.Command;

namespace SyneLin.TemplateFileManagerUI.VM
{
    /// <summary>
    /// Wrap <see cref="TemplateFileManifest"/> and provides Fields to display.
    /// </summary>
    public class TemplateVM
    {
        /// <summary>
        /// Read through the Model property so that lazy loading happens first.
        /// </summary>
        private TemplateFileManifest model = null;
        private string manifestFN = String.Empty;

        /// <summary>
        /// False until a manifest is available. After a failed load it stays false, so the next
        /// Model read retries the file.
        /// </summary>
        private bool manifestLoaded = false;

        private string rootFolder = String.Empty;

        /// <summary>
        /// Set only when a setter receives text different from the stored one; nothing here resets
        /// it.
        /// </summary>
        private bool isModified = false;

        /// <summary>
        /// Initialize a new instance of the <see cref="TemplateVM"/> class.
        /// </summary>
        /// <param name="model">Manifest with template's data.</param>
        /// <param name="id">Template's ID.</param>
        /// <param name="rootFolder">Root folder of structure.</param>
        public TemplateVM(TemplateFileManifest model, Guid id, string rootFolder)
        {
            this.model = model;

            manifestLoaded = true;

            this.rootFolder = rootFolder;

            this.ID = id;
            OpenCmd = new DelegateCommand<object>(Open);

        }

        /// <summary>
        /// Lazy variant: only the manifest path is stored, and the file is read when Model is first
        /// accessed.
        /// </summary>
        public TemplateVM(string manifestFileName, Guid id, string rootFolder)
        {
            manifestFN = manifestFileName;

            manifestLoaded = false;

            this.rootFolder = rootFolder;

            this.ID = id;
            OpenCmd = new DelegateCommand<object>(Open);

        }

        public string Name
        {
            get
            {
                if (Model.Name == null)
                {
                    return string.Empty;
                }
                // Text from the first '#' to the end is the resource key. For "#LNG2", pos is 0
                // and the key is "LNG2". If the lookup returns null or empty, the raw stored text
                // is shown instead.
                if (Model.Name.Contains("#LNG"))
                {
                    int pos = Model.Name.IndexOf('#');
                    string resKey = Model.Name.Substring(pos + 1, Model.Name.Length - pos - 1);
                    string res = Resources.ResourceManager.GetString(resKey);

                    if (!string.IsNullOrEmpty(res))
                    {
                        return res;
                    }
                }

                return Model.Name; 
            }
            set
            {
                if (Model.Name == null)
                {
                    Model.Name = string.Empty;
                }
                if (Model.Name.Contains("#LNG"))
                {
                    int pos = Model.Name.IndexOf('#');
                    string resKey = Model.Name.Substring(pos + 1, Model.Name.Length - pos - 1);
                    // If the incoming value equals the resolved resource text, the placeholder is
                    // kept, so the manifest still stores the key rather than the translated
                    // string.
                    if (Resources.ResourceManager.GetString(resKey) == value)
                    {
                        // Do not modify pseudo-language text
                        return;
                    }
                }
                if (Model.Name != value)
                {
                    isModified = true;
                }
                Model.Name = value;
            }
        }

        public string Description
        {
            get 
            {
                if (Model.Description == null)
                {
                    return string.Empty;
                }
                if (Model.Description.Contains("#LNG"))
                {
                    int pos = Model.Description.IndexOf('#');
                    string resKey = Model.Description.Substring(pos + 1, Model.Description.Length - pos - 1);
                    string res = Resources.ResourceManager.GetString(resKey);

                    if (!string.IsNullOrEmpty(res))
                    {
                        return res;
                    }
                }

                return Model.Description; 
            }
            set
            {
                if (Model.Description == null)
                {
                    Model.Description = string.Empty;
                }
                if (Model.Description.Contains("#LNG"))
                {
                    int pos = Model.Description.IndexOf('#');
                    string resKey = Model.Description.Substring(pos + 1, Model.Description.Length - pos - 1);
                    if (Resources.ResourceManager.GetString(resKey) == value)
                    {
                        // Do not modify pseudo-language text
                        return;
                    }
                }
                if (Model.Description != value)
                {
                    isModified = true;
                }
                Model.Description = value;
            }
        }

        public BitmapImage Thumbnail
        {
            get
            {
                // Path.Combine returns the second part unchanged when it is already absolute;
                // otherwise the file name is taken relative to rootFolder.
                Uri imageUri =
                    new Uri(Path.Combine(rootFolder, Model.ThumbnailFileName),UriKind.Absolute); 
                BitmapImage image = new BitmapImage();
                image.BeginInit();
                // A new image is built on every read. OnLoad reads the whole file during EndInit,
                // so the file is not kept open afterwards.
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.CreateOptions = BitmapCreateOptions.DelayCreation;
                image.UriSource = imageUri;
                image.EndInit();
                return image;

            }
        }

        public bool IsModified
        {
            get
            {
                return isModified;
            }
        }


        /// <summary>
        /// Gets the Template ID.
        /// </summary>
        public Guid ID { get; set; }

        public TemplateFileManifest Model
        {
            get
            {
                // Loading is attempted on each access while manifestLoaded is false, so a broken
                // file is re-read every time.
                if (!manifestLoaded)
                {
                    LoadManifest();
                }

                return model;
            }
        }

        public DelegateCommand<object> OpenCmd { get; set; }

        #region Private help methods

        /// <summary>
        /// The parameter is treated as a path relative to rootFolder and handed to Process.Start.
        /// </summary>
        private void Open(object parameter)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo(Path.Combine(rootFolder, parameter.ToString()));
            Process.Start(startInfo);
        }
        
        private void LoadManifest()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(TemplateFileManifest));
            // Opening the file is outside the try block, so a missing or locked file throws to the
            // caller. Only deserialization errors are caught.
            using (FileStream reader = new FileStream(manifestFN, FileMode.Open, FileAccess.Read))
            {
                try
                {
                    model = (TemplateFileManifest)serializer.Deserialize(reader);
                    manifestLoaded = true;
                }
                catch
                {
                    // On a failed parse, model is cleared and the flag stays false, so Model
                    // returns null.
                    reader.Close();
                    model = null;
                    manifestLoaded = false;
                }
            }
        }
        #endregion
    }
}
