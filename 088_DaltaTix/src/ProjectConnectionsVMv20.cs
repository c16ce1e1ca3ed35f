/*
 * Adapts the shared project-connections view model to a SAP2000v20 model, labelled "SAP2000 v20",
 * and talks to it through an IProjectManagerSAP2000v20. Selecting a connection clears the model
 * selection, then selects its frame members and, outside ideabeam projects, its points. Creating,
 * updating and analysing all funnel into StartFromPM, with CallerManager.TypeOfPrecedure set first
 * by each entry point. The model field is passed by ref, so a model swapped inside StartFromPM is
 * used by later highlights. Static helpers create the per-project folder and read a
 * ProjectSelection from a UTF-16 XML file.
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
    public class ProjectConnectionsVMv20 : PrideZa.ConProjectManager.ProjectConnectionsVM
    {
        /// <summary>
        /// Handed to StartFromPM by ref, so it may be replaced during an export and the new object
        /// is used afterwards.
        /// </summary>
        private SAP2000v20.cSapModel cSapModel;
        private IProjectManagerSAP2000v20 sapConnection;

        private readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("sap.toiom.convmv20");

        public ProjectConnectionsVMv20(
           IProjectManagerSAP2000v20 sapConnection,
           SAP2000v20.cSapModel mySapObject,
            string baseName, string extension, string projectDir)
            : base(baseName, typeof(ProjectSelection), projectDir, extension, "SAP2000 v20", InitButtons(extension))
        {
            this.cSapModel = mySapObject;
            this.sapConnection = sapConnection;
        }

        /// <summary>
        /// Must be static: it is evaluated in the base constructor call, before this object exists.
        /// ToLower makes the match case-insensitive. A null extension throws during construction.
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
        /// Returns the parent folder joined with the file name without extension and ensures it
        /// exists: "D:\jobs\hall.sdb" gives "D:\jobs\hall". An existing folder is left as is. A
        /// root path makes GetDirectoryName return null and Path.Combine throw.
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
            // Clearing first leaves only this connection selected.
            cSapModel.SelectObj.ClearSelection();

            for (int j = 0; j < conn.Members.Count; j++)
            {
                cSapModel.FrameObj.SetSelected(conn.Members[j].Name, true, SAP2000v20.eItemType.Objects);
            }
            // Point objects are selected only when the extension is not ideabeam, compared
            // case-insensitively.
            if (base.IdeaProjExt.ToLower() != "ideabeam")
            {
                for (int j = 0; j < conn.Nodes.Count; j++)
                {
                    cSapModel.PointObj.SetSelected(conn.Nodes[j].Name, true, SAP2000v20.eItemType.Objects);
                }
            }
            // The refresh makes the changed selection visible.
            cSapModel.View.RefreshView(0, true);
        }

        public override void UpdateItemAndAnalyse(IConnectionVM selectedItem, CallerManager CallerManager)
        {
            // All exceptions, including one raised by a null selectedItem when DesignCode is read,
            // are logged and swallowed, so callers cannot tell a failure from success.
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
            // CreateNew is set before GetIdeaData reads CallerManager. The callback is invoked
            // synchronously, with false after a logged failure.
            CallerManager.TypeOfPrecedure = TypeOfPrecedure.CreateNew;
            bool result = GetIdeaData(myDesignCode, conn, CallerManager);
            // The callback is given the result of GetIdeaData.
            callback(result);
        }

        public override bool UpdateIdeaData(IConnectionVM conn, CallerManager CallerManager)
        {
            // A null conn throws on DesignCode before GetIdeaData runs, outside any catch.
            CallerManager.TypeOfPrecedure = TypeOfPrecedure.Update;
            return GetIdeaData(conn.DesignCode, conn, CallerManager);
        }

        /// <summary>
        /// Returns false when the export fails, after logging the error. Both branches call StartFromPM
        /// with the same arguments, including a null selection.
        /// </summary>
        public bool GetIdeaData(int myDesignCode, IConnectionVM conn, CallerManager CallerManager)
        {
            // True means only that StartFromPM did not throw. Its returned string is ignored.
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
            // Sets Update. StartFromPM exceptions are not caught here and reach the caller, and
            // the returned string is passed straight through.
            CallerManager.TypeOfPrecedure = TypeOfPrecedure.Update;
            return sapConnection.StartFromPM(ref this.cSapModel, myDesignCode, false, IdeaProjExt, CallerManager, null);
        }

        public static ProjectSelection ReadProjectFromFile(string fullFileName)
        {
            // Opening throws if the file is missing, and the exception leaves this method.
            using (FileStream fs = new FileStream(fullFileName, FileMode.Open, FileAccess.Read))
            {
                // Reads UTF-16 little-endian text unless a byte order mark indicates another
                // encoding.
                using (StreamReader sr = new StreamReader(fs, Encoding.Unicode))
                {
                    XmlSerializer ser = new XmlSerializer(typeof(ProjectSelection));
                    // Any DOCTYPE fails with an XmlException, and with no resolver no external
                    // entity or schema is loaded.
                    XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                    var obj = ser.Deserialize(XmlReader.Create(sr, settings));
                    fs.Close();
                    // A result that is not a ProjectSelection comes back as null, not an
                    // exception.
                    return obj as ProjectSelection;
                }
            }
        }
    }
}
