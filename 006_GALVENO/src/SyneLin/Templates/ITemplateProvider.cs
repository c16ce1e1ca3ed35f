/*
 * Saves and loads templates with the Begin/End asynchronous pattern: each Begin call returns an
 * IAsyncResult that is passed to the matching End call to get the string result, while
 * GetTemplateSync fetches a template without it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using SyneLin.OpenModel;

namespace SyneLin.Templates
{
    public interface ITemplateProvider
    {
        ITemplateRequest CreateTemplateRequest();
        IAsyncResult BeginSaveTemplate(TemplateFileManifest manifest, string templateFileName, Guid lastSelectedTreeItemID, AsyncCallback callback, object asyncState);
        string EndSaveTemplate(IAsyncResult result);
        IAsyncResult BeginGetTemplate(string request, AsyncCallback callback, object asyncState);
        string EndGetTemplate(IAsyncResult result);
        string GetTemplateSync(string request);
        IAsyncResult BeginOpenTemplateManager(Window mainWindow, IList<Tuple<string, ITemplateRequest>> filters, AsyncCallback callback, object asyncState);
        string EndOpenTemplateManager(IAsyncResult result);
    }
}
