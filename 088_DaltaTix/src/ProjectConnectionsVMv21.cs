/*
 * Binds the shared project-connections view model to a model from the SAP2000v1 API, labelled
 * "SAP2000 v21", through an IProjectManagerSAP2000v21. HighLightConnection rebuilds the model
 * selection from a connection's members and, unless the project is ideabeam, its nodes, then
 * refreshes the view. Export and analysis requests set CallerManager.TypeOfPrecedure and then call
 * StartFromPM. The model field goes by ref on each call, so any replacement made there carries
 * into later selections. Static helpers make the project folder and deserialize a ProjectSelection
 * file.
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
    public class ProjectConnectionsVMv21 : PrideZa.ConProjectManager.ProjectConnectionsVM
    {
        /// <summary>
        /// Passed by ref into StartFromPM, so the object used by later highlight calls is whatever
        /// that call leaves here.
        /// </summary>
        private SAP2000v1.cSapModel cSapModel;
        private IProjectManagerSAP2000v21 sapConnection;

        private readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("sap.toiom.convmv21");

        public ProjectConnectionsVMv21(
           IProjectManagerSAP2000v21 sapConnection,
           SAP2000v1.cSapModel mySapObject,
            string baseName, string extension, string projectDir)
            : base(baseName, typeof(ProjectSelection), projectDir, extension, "SAP2000 v21", InitButtons(extension))
        {
            this.cSapModel = mySapObject;
            this.sapConnection = sapConnection;
        }

        /// <summary>
        /// Static since the base constructor needs its result before the instance is built.
        /// "IDEABEAM" matches like "ideabeam" because of ToLower. A null extension throws in the
        /// constructor.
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
        /// Combines the parent directory with the extensionless file name and creates that folder:
        /// "E:\m\tower.sdb" gives "E:\m\tower". An existing folder is not an error. A root path has
        /// no parent, so Path.Combine receives null and throws.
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
            // Clearing first drops any earlier connection's selection.
            cSapModel.SelectObj.ClearSelection();

            for (int j = 0; j < conn.Members.Count; j++)
            {
                cSapModel.FrameObj.SetSelected(conn.Members[j].Name, true, SAP2000v1.eItemType.Objects);
            }
            // For ideabeam projects the node loop is skipped and only frame members stay selected.
            if (base.IdeaProjExt.ToLower() != "ideabeam")
            {
                for (int j = 0; j < conn.Nodes.Count; j++)
                {
                    cSapModel.PointObj.SetSelected(conn.Nodes[j].Name, true, SAP2000v1.eItemType.Objects);
                }
            }
            // The refresh shows the updated selection in the model view.
            cSapModel.View.RefreshView(0, true);
        }

        public override void UpdateItemAndAnalyse(IConnectionVM selectedItem, CallerManager CallerManager)
        {
            try
            {
                // The DesignCode read sits inside the try, so a null selectedItem is logged like
                // any StartFromPM error and nothing is rethrown.
                sapConnection.StartFromPM(ref this.cSapModel, selectedItem.DesignCode, true, IdeaProjExt, CallerManager, selectedItem);
            }
            catch (Exception exc)
            {
                ideaLogger.LogError("Start from PM failed", exc);
            }
        }

        public override void GenerateIdeaData(int myDesignCode, IConnectionVM conn, CallerManager CallerManager, Action<bool> callback)
        {
            // The callback runs on the calling thread before this method returns. It gets false
            // when StartFromPM threw.
            CallerManager.TypeOfPrecedure = TypeOfPrecedure.CreateNew;
            // The callback gets the result reported by GetIdeaData.
            callback(GetIdeaData(myDesignCode, conn, CallerManager));
        }

        public override bool UpdateIdeaData(IConnectionVM conn, CallerManager CallerManager)
        {
            // DesignCode is read from conn here, so a null conn throws before GetIdeaData's catch
            // can see it.
            CallerManager.TypeOfPrecedure = TypeOfPrecedure.Update;
            return GetIdeaData(conn.DesignCode, conn, CallerManager);
        }

        /// <summary>
        /// Returns false when the export fails, after logging the error. Both branches pass the
        /// same arguments with a null selection.
        /// </summary>
        public bool GetIdeaData(int myDesignCode, IConnectionVM conn, CallerManager CallerManager)
        {
            // Success is reported whenever StartFromPM returns normally. Its string result is
            // dropped.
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
            // Sets Update. This entry point does not catch, so StartFromPM exceptions propagate,
            // and its string result is returned as is.
            CallerManager.TypeOfPrecedure = TypeOfPrecedure.Update;
            return sapConnection.StartFromPM(ref this.cSapModel, myDesignCode, false, IdeaProjExt, CallerManager, null);
        }

        public static ProjectSelection ReadProjectFromFile(string fullFileName)
        {
            // A missing file throws here, uncaught.
            using (FileStream fs = new FileStream(fullFileName, FileMode.Open, FileAccess.Read))
            {
                // Decoding defaults to UTF-16 little-endian, and a byte order mark in the file
                // takes precedence.
                using (StreamReader sr = new StreamReader(fs, Encoding.Unicode))
                {
                    XmlSerializer ser = new XmlSerializer(typeof(ProjectSelection));
                    // A DOCTYPE makes parsing fail with an XmlException, and the null resolver
                    // prevents loading external resources.
                    XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                    var obj = ser.Deserialize(XmlReader.Create(sr, settings));
                    fs.Close();
                    // Null is returned instead of an exception if the result is not a
                    // ProjectSelection.
                    return obj as ProjectSelection;
                }
            }
        }
    }
}
