/*
 * Connects the shared project-connections view model to a SAP2000v19 model, labelled "SAP2000 v19"
 * in the base constructor. Highlighting works directly on the model's selection and view. Export,
 * update and analysis go through an IProjectManagerSAP2000 via StartFromPM. Each export entry
 * point writes CallerManager.TypeOfPrecedure before it reaches StartFromPM. The model reference is
 * passed by ref on every call, so later highlights act on whatever model StartFromPM leaves in the
 * field. Two static helpers prepare the project folder and load a saved ProjectSelection from XML.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using SyneLin.ConnectionHelper;
using PrideZa.ConProjectManager;
using PrideZa.Diagnostics;

namespace DaltaTix
{
    public class ProjectConnectionsVM : PrideZa.ConProjectManager.ProjectConnectionsVM
    {
        /// <summary>
        /// Passed by ref to every StartFromPM call, so a model that StartFromPM replaces becomes
        /// the one later selection and view calls use.
        /// </summary>
        private SAP2000v19.cSapModel cSapModel;
        private IProjectManagerSAP2000 sapConnection;

        private readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("sap.toiom.convm");

        public ProjectConnectionsVM(
           IProjectManagerSAP2000 sapConnection,
           SAP2000v19.cSapModel mySapObject,
            string baseName, string extension, string projectDir)
            : base(baseName, typeof(ProjectSelection), projectDir, extension, "SAP2000 v19", InitButtons(extension))
        {
            this.cSapModel = mySapObject;
            this.sapConnection = sapConnection;
        }

        /// <summary>
        /// Static because it runs as an argument to the base constructor, before the instance
        /// exists. The comparison goes through ToLower, so "IdeaBeam" also picks the first button
        /// set. A null extension throws and aborts construction.
        /// </summary>
        private static ButtonsEmum InitButtons(string extension)
        {
            if (extension.ToLower() == "ideabeam")
            {
                return (ButtonsEmum)129286;
            }
            else
            {
                return (ButtonsEmum)2312;
            }
        }

        /// <summary>
        /// Builds a folder beside the project file, named after it, and creates it:
        /// "C:\work\frame.sdb" gives "C:\work\frame". CreateDirectory does nothing if the folder
        /// exists, so repeated calls return the same path. A root such as "C:\" has no parent, so
        /// GetDirectoryName returns null and Path.Combine throws.
        /// </summary>
        public static string GetProjectDirectoryPath(string pathProject)
        {
            string projectFileName = Path.GetFileNameWithoutExtension(pathProject);
            string projectFolder = Path.GetDirectoryName(pathProject);
            string projectDirectory = Path.Combine(projectFolder, projectFileName);
            System.IO.Directory.CreateDirectory(Path.Combine(projectFolder, projectFileName));
            return projectDirectory;
        }

        public override void HighLightConnection(IConnectionVM conn)
        {
            if (conn == null)
            {
                return;
            }
            // Clearing first keeps members of a previously highlighted connection from staying
            // selected.
            cSapModel.SelectObj.ClearSelection();

            for (int j = 0; j < conn.Members.Count; j++)
            {
                cSapModel.FrameObj.SetSelected(conn.Members[j].Name, true, SAP2000v19.eItemType.Objects);
            }
            // With the ideabeam extension only frame members are selected. Every other extension
            // also selects the connection's point objects.
            if (base.IdeaProjExt.ToLower() != "ideabeam")
            {
                for (int j = 0; j < conn.Nodes.Count; j++)
                {
                    cSapModel.PointObj.SetSelected(conn.Nodes[j].Name, true, SAP2000v19.eItemType.Objects);
                }
            }
            // Redraws the view so the new selection shows.
            cSapModel.View.RefreshView(0, true);
        }

        public override void UpdateItemAndAnalyse(IConnectionVM selectedItem, CallerManager CallerManager)
        {
            // selectedItem.DesignCode is read inside the try, so even a null selectedItem ends as
            // a logged error. The caller gets no failure signal. Of this class's calls, this is
            // the only one passing true and the connection itself.
            try
            {
                sapConnection.StartFromPM(ref this.cSapModel, selectedItem.DesignCode, true, IdeaProjExt, CallerManager, selectedItem);
            }
            catch (Exception exc)
            {
                ideaLogger.LogError("Start from PM failed", exc);
            }
        }

        public override void GenerateIdeaData(int myDesignCode, IConnectionVM conn, CallerManager CallerManager, Action<bool> callback)
        {
            // The callback runs synchronously on the calling thread. It gets false when
            // StartFromPM threw.
            CallerManager.TypeOfPrecedure = TypeOfPrecedure.CreateNew;
            // The callback receives the result of GetIdeaData.
            callback(GetIdeaData(myDesignCode, conn, CallerManager));
        }

        public override bool UpdateIdeaData(IConnectionVM conn, CallerManager CallerManager)
        {
            // conn.DesignCode is read before GetIdeaData's try, so a null conn throws here to the
            // caller instead of reaching the null branch.
            CallerManager.TypeOfPrecedure = TypeOfPrecedure.Update;
            return GetIdeaData(conn.DesignCode, conn, CallerManager);
        }

        /// <summary>
        /// Returns false when the export fails, after logging the error. Both branches pass
        /// null as the selected connection.
        /// </summary>
        public bool GetIdeaData(int myDesignCode, IConnectionVM conn, CallerManager CallerManager)
        {
            // Each branch returns true once StartFromPM returns without throwing. The string it
            // returns is discarded.
            if (conn == null)
            {
                try
                {
                    sapConnection.StartFromPM(ref this.cSapModel, myDesignCode, false, IdeaProjExt, CallerManager, null);
                }
                catch (Exception exc)
                {
                    ideaLogger.LogError("Start from PM failed", exc);
                    return false;
                }
                return true;
            }
            else
            {
                try
                {
                    // When a connection is given, myDesignCode is passed; its parts come from the
                    // host's selection, which selecting the connection highlights.
                    sapConnection.StartFromPM(ref this.cSapModel, myDesignCode, false, IdeaProjExt, CallerManager, null);
                }
                catch (Exception exc)
                {
                    ideaLogger.LogError("Start from PM failed", exc);
                    return false;
                }
                return true;
            }
        }

        public override string CreateNewIdeaObject(int myDesignCode, CallerManager CallerManager)
        {
            // Marks the run as Update. Unlike the other entry points, any StartFromPM exception
            // propagates, and its string result is returned unchanged.
            CallerManager.TypeOfPrecedure = TypeOfPrecedure.Update;
            return sapConnection.StartFromPM(ref this.cSapModel, myDesignCode, false, IdeaProjExt, CallerManager, null);
        }

        public static ProjectSelection ReadProjectFromFile(string fullFileName)
        {
            // A missing or unreadable file throws from this constructor, and nothing here catches
            // it.
            using (FileStream fs = new FileStream(fullFileName, FileMode.Open, FileAccess.Read))
            {
                // Decodes as UTF-16 little-endian unless a byte order mark in the file names
                // another encoding.
                using (StreamReader sr = new StreamReader(fs, Encoding.Unicode))
                {
                    XmlSerializer ser = new XmlSerializer(typeof(ProjectSelection));
                    // With DTDs prohibited, a DOCTYPE raises an XmlException. The null resolver
                    // stops the reader from fetching external resources.
                    XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                    var obj = ser.Deserialize(XmlReader.Create(sr, settings));
                    fs.Close();
                    // "as" yields null rather than throwing if the deserialized object is not a
                    // ProjectSelection.
                    return obj as ProjectSelection;
                }
            }
        }
    }
}
