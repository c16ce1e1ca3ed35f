/*
 * Serves the template provider interfaces by opening TemplateFileManagerUI dialogs synchronously
 * and wrapping each result in an already-completed async result. Each Begin method runs its dialog
 * on the calling thread and invokes the callback before returning. Each End method only reads back
 * the value that Begin stored. Saving writes a manifest file beside the template and hands its
 * path to the add-template dialog. Selecting a template turns a raw request string into a
 * SimpleStringRequest.
 */
using SyneLin.TemplateFileManager.Service.DataContract;
using SyneLin.TemplateFileManagerUI.Properties;
using SyneLin.Templates;
using SyneLin.WsBase.DataProvider;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.IO;
using SyneLin.TemplateFileManager.Service;
using System.Xml.Serialization;

namespace SyneLin.TemplateFileManagerUI
{
    public class TemplateProvider : ITemplateProvider, ITemplateProviderCore
    {
        #region ITempalteProvider Members

        /// <summary>
        /// Returns the keyword builder whose Request property joins operands with their operators,
        /// for example "color is white".
        /// </summary>
        public ITemplateRequest CreateTemplateRequest()
        {
            return new TemplateRequest();
        }

        public IAsyncResult BeginSaveTemplate(TemplateFileManifest manifest, string templateFileName, Guid lastSelectedTreeItemID, AsyncCallback callback, object asyncState)
        {
            TemplateFileManagerUI tfmu = new TemplateFileManagerUI();

            // Example: with "C:\t\report.xml" as the template file, TemplateFileName becomes
            // "report.xml", the thumbnail becomes "report.png" and the manifest is written to
            // "C:\t\report.xml.manifest".
            manifest.TemplateFileName = Path.GetFileName(templateFileName);
            manifest.Name = "";
            manifest.ThumbnailFileName = Path.GetFileNameWithoutExtension(templateFileName) + ".png";
            string tempManifest = templateFileName + ".manifest";
            XmlSerializer significanceSerializer = new XmlSerializer(typeof(TemplateFileManifest));
            // Writes UTF-16 text and overwrites any existing manifest at that path.
            TextWriter writer = new StreamWriter(tempManifest, false, Encoding.Unicode);
            significanceSerializer.Serialize(writer, manifest);
            writer.Close();

            // The Guid is the tree item ID that AddTemplateUICommand reports, and callers receive
            // it as a string through EndSaveTemplate.
            Guid res = tfmu.AddTemplateFile(Application.Current.MainWindow, tempManifest, lastSelectedTreeItemID);

            CompletedAsyncResult<string> ret = new CompletedAsyncResult<string>(res.ToString());
            if (callback != null)
            {
                // The callback runs synchronously, so callers see the result as completed before
                // Begin returns.
                callback(ret);
            }

            return ret;
        }

        public string EndSaveTemplate(IAsyncResult result)
        {
            // The argument must be the object returned by the matching Begin call, or the cast
            // yields null.
            return (result as CompletedAsyncResult<string>).Data;
        }

        public IAsyncResult BeginGetTemplate(string request, AsyncCallback callback, object asyncState)
        {
            //get request
            CompletedAsyncResult<string> ret = new CompletedAsyncResult<string>(GetTemplateSync(request));

            if (callback != null)
            {
                callback(ret);
            }

            return ret;
        }

        public string EndGetTemplate(IAsyncResult result)
        {
            return (result as CompletedAsyncResult<string>).Data;
        }

        public string GetTemplateSync(string request)
        {
            //this is duplicate to TemplateFileManagerUI.SelectTemplate

            TemplateFileManagerUI tfmu = new TemplateFileManagerUI();
            SimpleStringRequest simpleRequest = new SimpleStringRequest(request);
            // Each call uses a fresh TemplateFileManagerUI, so its once-per-instance DB version
            // check runs again on every call.
            IIndexRecord res = tfmu.SelectTemplate(Application.Current.MainWindow, simpleRequest);
            string ret = null;
            if (res != null)
            {
                // Returns a full path under the template root directory, or null when the user
                // selects nothing.
                ret = Path.Combine(TemplateFilesManager.Instance.GetRootDirectory(), res.FileName);                
            }
            return ret;

        }

        public IAsyncResult BeginOpenTemplateManager(Window maiWindow, IList<Tuple<string, ITemplateRequest>> filters, AsyncCallback callback, object asyncState)
        {

            TemplateFileManagerUI tfmu = new TemplateFileManagerUI();
            tfmu.OpenTemplateFileManager(maiWindow, filters);
            // The result carries no manifest, and EndOpenTemplateManager returns an empty string
            // whatever it receives.
            CompletedAsyncResult<TemplateFileManifest> ret = new CompletedAsyncResult<TemplateFileManifest>(null);

            if (callback != null)
            {
                callback(ret);
            }

            return ret;
        }

        public string EndOpenTemplateManager(IAsyncResult result)
        {
            return string.Empty;
        }
        #endregion
    }

    /// <summary>
    /// Simple obejct wrapping requested string
    /// </summary>
    public class  SimpleStringRequest:ITemplateRequest
    {
        /// <summary>
        /// Holds an already formatted request string that is passed through without any parsing.
        /// </summary>
        private string request;

        /// <summary>
        /// Creates this object
        /// </summary>
        /// <param name="request">inner request</param>
        public SimpleStringRequest(string request)
        {
            this.request = request;
        }

        #region ITemplateRequest Members

        /// <summary>
        /// Inner request string
        /// </summary>
        public string Request
        {
            get { return request; }
        }

        /// <summary>
        /// not implemented
        /// </summary>
        /// <param name="op">n/a</param>
        /// <param name="operand">n/a</param>
        public void AddKeyword(TemplateRequestOperator op, string operand)
        {
            // Callers must not use the keyword-building API on this type, because AddKeyword
            // always throws.
            throw new NotImplementedException("Not allowed for simple request");
        }

        #endregion
    }
}
