/*
 * Connects a running Robot COM application to the OpenModel export pipeline. It reads the user's
 * node and bar selection and hands it to a RobotToIOM importer, which builds the model, load cases
 * and results; these are then written as indented UTF-16 XML next to the project file.
 * ImportActive and ImportSelection are the entry points; both build a fresh ModelBIM and route it
 * through GetModelFEAForSelection, which runs the importer stages in a fixed order while reporting
 * progress. ActivateInBIM works the other way, mapping item ids back to Robot bars and nodes
 * through the saved conversion table and selecting them. The Robot application reference and the
 * Importer are shared by every method and are wired together once in the constructor.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;

using RobotOM;
using System.Xml.Serialization;
using System.Xml;

using RobotToIdeaOpenModelBase;

using SyneLin.OpenModel.Message;
using SyneLin.OpenModel.Result;
using PrideZa.Plugin;
using SyneLin.OpenModel;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.PluginAdapter;

namespace RobotConnectionLink
{
    public partial class Robot_PrideZa : ApplicationBIM
    {
        /// <summary>
        /// Shared by all instances; the plugin logger below is built around this same logger and is
        /// the one handed to the base class.
        /// </summary>
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger(nameof(RobotConnectionLink));

        private static readonly IPluginLogger pluginLogger = new PluginLogger(ideaLogger);

        /// <summary>
        /// Every project path, selection, view and quit call in this class goes through this
        /// application reference.
        /// </summary>
        private RobotOM.IRobotApplication robot_app = null;

        /// <summary>
        /// Both import entry points pass this as the progress sink; GetModelFEAForSelection skips
        /// each progress report when it is null.
        /// </summary>
        private SyneLin.OpenModel.Message.IDEAProgress iDEAProgress = null;

        /// <summary>
        /// While false, each export calls UpdateMaterialsCssFromPrideZa before building the model.
        /// </summary>
        public bool AgataRun = false;

        /// <summary>
        /// Points the importer at the same application and caches its project. The project is read
        /// back through Importer.Robot.robApp, so the assignment before it must come first.
        /// </summary>
        public Robot_PrideZa(RobotOM.IRobotApplication robot_app) : base(pluginLogger)
        {
            this.robot_app = robot_app;
            this.Importer = new RobotToIOM();
            this.Importer.Robot.robApp = robot_app;
            this.Importer.RobotProject = this.Importer.Robot.robApp.Project;
        }


        protected override string ApplicationName => "Autodesk Robot Structural Analysis";
                      

        /// <summary>
        /// Closes the project, quits without saving, and clears the importer's application
        /// reference; the robot_app field keeps its own reference.
        /// </summary>
        public void CloseRobotApp()
        {
            this.Importer.Robot.robApp.Project.Close();
            IRobotQuitOption robotQuitOption = IRobotQuitOption.I_QO_DISCARD_CHANGES;
            this.Importer.Robot.robApp.Quit(robotQuitOption);
            this.Importer.Robot.robApp = null;

        }
              



        /// <summary>
        /// Creating of open model 
        /// </summary>
        /// <param name="res">Target open model.</param>
        /// <param name="requestedType">Requested type.</param>
        /// <param name="selection">Selected items.</param>
        /// <param name="settings">Import settings.</param>
        /// <param name="progress">Progress.</param>
        /// <returns>Result OpenModel.</returns>
        public ModelBIM GetModelFEAForSelection(ref ModelBIM res, RequestedItemsType requestedType, SelectionRobot selection, SyneLin.OpenModel.Message.IIOMSettings settings, SyneLin.OpenModel.Message.IDEAProgress progress)
        {

            // Trailing commas, dots and spaces are stripped from the project name so that the
            // export folder and file names do not end with them.
            char[] charsToTrim = { ',', '.', ' ' };

            if (!AgataRun)
            {
                UpdateMaterialsCssFromPrideZa();
            }

            List<BIMItemId> originalRequestedItems = new List<BIMItemId>();

            OpenModel openIdeaModel = res.Model;
            OpenModelResult openIdeaResult = res.Results;
            OpenMessages openMessages = res.Messages;
            originalRequestedItems = res.Items;
            

            


            string projectDir = Path.GetDirectoryName(this.robot_app.Project.FileName);
            string projectName = Path.GetFileNameWithoutExtension(this.robot_app.Project.FileName).TrimEnd(charsToTrim);


            // file for check section 
            string fileForCheckSection = Path.Combine(projectDir, GALVENO.Common.DefaultFileNames.PrideZaDir);
            
            // The project name is appended straight onto the folder name, not combined as a path.
            // Example: C:\P\Frame,.rtd gives the name "Frame", and the folder is C:\P\ followed by
            // PrideZaDir and then "Frame".
            string FEMfileName = fileForCheckSection + projectName;

            // Progress goes 15 before the model is built, then 20, 35, 40, 45 and 50 after the
            // later stages, and 60 at the end; this method never reports 100.
            if (progress != null)
            {
                progress.Report(new IDEAProgressReport() { CurrentProgressAmount = 15 });
            }
            
            ideaLogger.LogInformation("CreateIDEAOpenModel");
            // This stage is not wrapped in try, so an exception here leaves the method and skips
            // every later stage. Each stage after it catches, logs through AddErrMessage and lets
            // the export continue.
            this.Importer.CreateIDEAOpenModel(settings, this.Importer.RobotProject, ref openIdeaModel, ref openMessages);


            if (progress != null)
            {
                progress.Report(new IDEAProgressReport() { CurrentProgressAmount = 20 });
            }

            // Connection requests pass both the node and the bar selection plus the requested-item
            // list. The member branch below passes only bars and hands the list by ref, so the
            // importer may replace it.
            if (requestedType == RequestedItemsType.Connection)
            {
                try
                {
                    ideaLogger.LogInformation("AddConnectionToOpenModel");
                    this.Importer.AddConnectionToOpenModel(this.Importer.RobotProject, openIdeaModel, openMessages, selection.SelNodes, selection.SelBeams, originalRequestedItems);
                }
                catch (Exception ex)
                {
                    AddErrMessage(ex);
                }
            }

            if (progress != null)
            {
                progress.Report(new IDEAProgressReport() { CurrentProgressAmount = 35 });
            }

            if (requestedType == RequestedItemsType.StructuralMember)
            {
                try
                {
                    ideaLogger.LogInformation("AddSMemberToOpenModel");
                    this.Importer.AddSMemberToOpenModel(this.Importer.RobotProject, openIdeaModel, openMessages, selection.SelBeams, ref originalRequestedItems);
                }
                catch (Exception ex)
                {
                    this.AddErrMessage(ex);
                }
            }

            if (progress != null)
            {
                progress.Report(new IDEAProgressReport() { CurrentProgressAmount = 40 });
            }

            // Load cases and results are added for every request type, not just one.
            try
            {
                ideaLogger.LogInformation("AddLoadCasesToOpenModel");
                this.Importer.AddLoadCasesToOpenModel(this.Importer.RobotProject, openIdeaModel);
            }
            catch (Exception ex)
            {
                this.AddErrMessage(ex);
            }

            if (progress != null)
            {
                progress.Report(new IDEAProgressReport() { CurrentProgressAmount = 45 });
            }


            try
            {
                ideaLogger.LogInformation("CreateIDEAOpenModelResults");
                this.Importer.CreateIDEAOpenModelResults(this.Importer.RobotProject, openIdeaModel, ref openIdeaResult);
            }
            catch (Exception ex)
            {
                AddErrMessage(ex);
            }

            if (progress != null)
            {
                progress.Report(new IDEAProgressReport() { CurrentProgressAmount = 50 });
            }


            try
            {
                ideaLogger.LogInformation("SaveToFiles");
                // Connection exports are named from the project plus the first selected node
                // number. For example, project "Frame" with node 12 selected gives Frame12.xml
                // inside the export folder, while other exports use Frame.xml. An empty node list
                // makes the index throw; the catch below logs it and the conversion table is not
                // saved.
                if (requestedType == RequestedItemsType.Connection)
                {
                    SaveToFiles(openIdeaModel, openIdeaResult, openMessages, Path.Combine(FEMfileName, projectName + selection.SelNodes[0] + ".xml"));
                }
                else
                {
                    SaveToFiles(openIdeaModel, openIdeaResult, openMessages, Path.Combine(FEMfileName, projectName + ".xml"));
                }
                ideaLogger.LogInformation("SaveToFilesEnd");
                // Saved after the XML so that ActivateInBIM can later map exported ids back to
                // Robot bars through GetConversionTable. GetDirectoryStatica recomputes the same
                // folder and writes the same trimmed name back into projectName.
                RobotToIOM.SaveConversiontTables(GetDirectoryStatica(ref projectName), Importer.myConversionTable);
            }
            catch (Exception ex)
            {
                this.AddErrMessage(ex);
            }


            if (progress != null)
            {
                progress.Report(new IDEAProgressReport() { CurrentProgressAmount = 60 });
            }

            return res;
        }



        private void UpdateMaterialsCssFromPrideZa()
        {
        }


        /// <summary>
        /// Return conversion table of selected topology
        /// </summary>
        /// <returns></returns>
        public ConversionTable GetConversionTable()
        {
            // The name written back through ref is not needed here.
            string projectName = string.Empty;
            return RobotToIOM.GetConversiontTables(GetDirectoryStatica(ref projectName));
        }

        /// <summary>
        /// Rebuilds the export folder from the current project file: the project directory, then
        /// PrideZaDir with the trimmed project name appended directly. This matches the folder
        /// GetModelFEAForSelection writes into, and the trimmed name is returned through ref.
        /// </summary>
        private string GetDirectoryStatica(ref string projectName)
        {
            string projectDir = Path.GetDirectoryName(this.robot_app.Project.FileName);
            char[] charsToTrim = { ',', '.', ' ' };
            projectName = Path.GetFileNameWithoutExtension(this.robot_app.Project.FileName).TrimEnd(charsToTrim);
            string fileForCheckSection = Path.Combine(projectDir, GALVENO.Common.DefaultFileNames.PrideZaDir + projectName);
            return fileForCheckSection;
        }



        /// <summary>
        /// Report exception
        /// </summary>
        /// <param name="ex"></param>
        private void AddErrMessage(Exception ex)
        {
            // Logs "Error : ", then the exception message, then " Line: " and the full stack trace
            // at error level; nothing is rethrown.
            string errin = "Error : ";
            errin += ex.Message;
            errin += " Line: ";
            errin += ex.StackTrace;
            ideaLogger.LogError(errin);
        }


        /// <summary>
        /// Save created model to xml files
        /// </summary>
        /// <param name="openStructModel">open Model.</param>
        /// <param name="openStructModelR">open Results.</param>
        /// <param name="openMessages">Messages.</param>
        /// <param name="saveFileDialog">filename</param>
        private void SaveToFiles(OpenModel openStructModel, OpenModelResult openStructModelR, OpenMessages openMessages, string saveFileDialog)
        {
            try
            {
                string fileName = saveFileDialog;
                // The model goes to the given path. Results and messages, when non-null, go to
                // sibling files named by appending "R" and "E", e.g. Frame12.xml, Frame12.xmlR and
                // Frame12.xmlE; FileMode.Create overwrites any existing file.
                XmlSerializer serializer = new XmlSerializer(typeof(OpenModel));
                FileStream fs = new FileStream(fileName, FileMode.Create);

                // Encoding.Unicode writes UTF-16 little-endian text.
                using (XmlTextWriter writer = new XmlTextWriter(fs, System.Text.Encoding.Unicode))
                {
                    writer.Formatting = Formatting.Indented;
                    serializer.Serialize(writer, openStructModel);
                    writer.Close();
                }
                fs.Close();

                if (openStructModelR != null)
                {
                    XmlSerializer serializer1 = new XmlSerializer(typeof(OpenModelResult));
                    FileStream fs1 = new FileStream(fileName + "R", FileMode.Create);
                    using (XmlTextWriter writer = new XmlTextWriter(fs1, System.Text.Encoding.Unicode))
                    {
                        writer.Formatting = Formatting.Indented;
                        serializer1.Serialize(writer, openStructModelR);
                        writer.Close();
                    }
                    fs1.Close();
                }

                if (openMessages != null)
                {
                    XmlSerializer serializer2 = new XmlSerializer(typeof(OpenMessages));
                    FileStream fs2 = new FileStream(fileName + "E", FileMode.Create);
                    using (XmlTextWriter writer = new XmlTextWriter(fs2, System.Text.Encoding.Unicode))
                    {
                        writer.Formatting = Formatting.Indented;
                        serializer2.Serialize(writer, openMessages);
                        writer.Close();
                    }
                    fs2.Close();
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Reads the node selection through the given application and the bar selection through the
        /// importer's project, which the constructor set from the same application. Robot
        /// collections are read from index 1 up to and including Count. Numbers are added in the
        /// order the collections return them.
        /// </summary>
        private SelectionRobot GetSelection(RobotOM.IRobotApplication robot_app)
        {
            SelectionRobot selRobot = new SelectionRobot();

            RobotSelection robSelNode = robot_app.Project.Structure.Selections.Get(IRobotObjectType.I_OT_NODE);
            IRobotCollection robNodes = robot_app.Project.Structure.Nodes.GetMany(robSelNode);

            for (int j = 1; j <= robNodes.Count; j++)
            {
                var robotNode = (IRobotNode)robNodes.Get(j);
                selRobot.SelNodes.Add(robotNode.Number);
            }

            // Test if it is selected member 
            RobotSelection robSelBars = Importer.RobotProject.Structure.Selections.Get(IRobotObjectType.I_OT_BAR);
            IRobotCollection robBars = Importer.RobotProject.Structure.Bars.GetMany(robSelBars);
            for (int j = 1; j <= robBars.Count; j++)
            {
                var robotBar = (IRobotBar)robBars.Get(j);
                selRobot.SelBeams.Add(robotBar.Number);
            }
            return selRobot;

        }


        /// <summary>
        /// Exports the current Robot selection. The settings carry the country code and the full
        /// project path, while res.Project holds only the file name with its extension.
        /// </summary>
        protected override ModelBIM ImportActive(CountryCode countryCode, RequestedItemsType requestedType)
        {
            var selectedItems = this.GetSelection(this.robot_app);

            SyneLin.OpenModel.Message.IOMSettings settings = new SyneLin.OpenModel.Message.IOMSettings();

            settings.CountryCode = countryCode;
            // robot file 
            settings.FileName = this.robot_app.Project.FileName;
            ModelBIM res = new ModelBIM();
            // project 
            res.Project = Path.GetFileName(settings.FileName);

            res.Model = new OpenModel();
            res.Results = new OpenModelResult();
            res.Messages = new OpenMessages();
            res.Items = new List<BIMItemId>();

            GetModelFEAForSelection(ref res, requestedType, selectedItems, settings, this.iDEAProgress);
            res.RequestedItems = requestedType;
            return res;
        }

        /// <summary>
        /// Replaces the Robot selection with the given items and then refreshes the view and sets
        /// Interactive to 1. Members go into the object selection and connections into the node
        /// selection; a null list just clears both.
        /// </summary>
        public override void ActivateInBIM(List<BIMItemId> items)
        {
            var robDocPrSel = robot_app.Project.Structure.Selections.Get(IRobotObjectType.I_OT_OBJECT);
            robDocPrSel.Clear();

            var robDocPrSelNode = robot_app.Project.Structure.Selections.Get(IRobotObjectType.I_OT_NODE);
            robDocPrSelNode.Clear();

            var conversionTable = GetConversionTable();

            if (items != null)
            {

                foreach (var item in items)
                {
                    switch (item.Type)
                    {
                        case BIMItemType.Member:
                            // A positive saved key from the conversion table is looked up as the
                            // bar id; otherwise the item id itself is used. For example, member id
                            // 5 saved under key 17 selects the bar found for 17, while an id with
                            // no positive key is searched as is.
                            var key = conversionTable.TableMembers.GetSaveKey(item.Id);
                            if (key > 0)
                            {
                                int Idx1Num = robot_app.Project.Structure.Bars.FindWithId(key);
                                robDocPrSel.AddOne(Idx1Num);
                            }
                            else
                            {
                                int Idx1Num = robot_app.Project.Structure.Bars.FindWithId(item.Id);
                                robDocPrSel.AddOne(Idx1Num);
                            }
                            break;
                        case BIMItemType.Connection:
                            // Connection ids are node ids and are searched directly, without the
                            // conversion table.
                            int Idn1Num = robot_app.Project.Structure.Nodes.FindWithId(item.Id);
                            robDocPrSelNode.AddOne(Idn1Num);
                            break;
                    }
                }
            }
            this.robot_app.Project.ViewMngr.Refresh();

            this.robot_app.Interactive = 1;

        }

        /// <summary>
        /// Exports each group separately: its items are first selected in Robot with ActivateInBIM
        /// and then read back with GetSelection. The selection left in Robot afterwards is
        /// therefore the last group's. One settings object serves every group, and one ModelBIM per
        /// group is returned in input order.
        /// </summary>
        protected override List<ModelBIM> ImportSelection(CountryCode countryCode, List<BIMItemsGroup> items)
        {

            var res = new List<ModelBIM>();

            SyneLin.OpenModel.Message.IOMSettings settings = new SyneLin.OpenModel.Message.IOMSettings();

            settings.CountryCode = countryCode;
            // robot file 
            settings.FileName = this.robot_app.Project.FileName;

            foreach (var group in items)
            {
                ModelBIM model = new ModelBIM();

                model.Model = new OpenModel();
                model.Results = new OpenModelResult();
                model.Messages = new OpenMessages();
                model.Items = new List<BIMItemId>();

                ActivateInBIM(group.Items);
                var selectedItems = this.GetSelection(this.robot_app);
                GetModelFEAForSelection(ref model, group.RequestedType, selectedItems, settings, this.iDEAProgress);
                model.RequestedItems = group.RequestedType;
                res.Add(model);
            }

            return res;
        }


        /// <summary>
        /// Lists selected bars first as Member items, then selected nodes as Connection items,
        /// using Robot numbers as ids.
        /// </summary>
        public override List<BIMItemId> GetActiveSelection()
        {
            var res = new List<BIMItemId>();
            var sel = GetSelection(this.robot_app);
            foreach (var item in sel.SelBeams)
            {
                res.Add(new BIMItemId() { Type = BIMItemType.Member, Id = item });
            }

            foreach (var item in sel.SelNodes)
            {
                res.Add(new BIMItemId() { Type = BIMItemType.Connection, Id = item });
            }

            return res;
        }

        public string TestIDEA_Connection(string AgataProjectFile, string RobotfileName, IList<int> nodeSelection, IList<int> memberSelection, List<int> mergBeams, ref bool licError, string countryCode)
        {
            return null;
        }
    }



    /// <summary>
    /// Holds selected Robot node and bar numbers. Both lists start empty and non-null, though the
    /// setters accept any list.
    /// </summary>
    public class SelectionRobot
    {
        private List<int> selNodes;
        private List<int> selBeams;

        public SelectionRobot()
        {
            selNodes = new List<int>();
            selBeams = new List<int>();
        }

        public List<int> SelNodes
        {
            get => selNodes;
            set => selNodes = value;
        }
        public List<int> SelBeams
        {
            get => selBeams;
            set => selBeams = value;
        }
    }
}
