/*
 * Turns the user's Revit selections into an OpenModel for the BIM import host, keeps each
 * selection so it can be re-imported or highlighted later, and saves selections and conversion
 * tables to disk. The Revit document is never touched here. Each request raises one of the
 * injected event objects and then reads its answer with GetResuls straight away. ImportActive and
 * ImportSelection both go through GetOpenModel, which sends the id tables, project cross-sections
 * and materials and stores the updated tables it gets back. Selections are keyed by connection id
 * in a concurrent dictionary that is filled at construction from saved files, updated by
 * StoreSelection and read by ActivateInBIM and ImportSelection.
 */
using DotNetRoots.Utils.Misc;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Message;
using SyneLin.OpenModel.Result;
using PrideZa.BimApi;
using PrideZa.CADCommon;
using PrideZa.CADCommonDesktop;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.PluginAdapter;
using PrideZa.Diagnostics.Serialization;
using PrideZa.Diagnostics.UserEvents;
using PrideZa.LinkTools;
using PrideZa.Plugin;
using PrideZa.Plugin.ConversionTables;
using PrideZa.RevitPlugin;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using OpenModel = SyneLin.OpenModel;

namespace PrideZa.Revit
{
    public class RevitPrideZa : CADApplicationBIM
    {
        /// <summary>
        /// Maps a connection id to its selection. It is concurrent because the constructor fills it
        /// from a background task while imports may write to it through StoreSelection.
        /// </summary>
        private readonly ConcurrentDictionary<int, SelectionDescriptorRevit> selectionDescriptorDictionary;

        /// <summary>
        /// Resolves a serialized selection into a live SelectionDescriptorRevit. It is used for
        /// saved files at start-up and for ad-hoc member groups in ImportSelection.
        /// </summary>
        private readonly FullyLoadSelectionEvent fullyLoadSelectionEvent;

        private readonly GetSelectionEvent getSelectionEvent;

        /// <summary>
        /// Builds the OpenModel on the Revit side. Its answer carries the model container plus
        /// updated cross-section and material tables.
        /// </summary>
        private readonly GetOpenModelEvent getOpenModelEvent;

        private readonly Autodesk.Revit.UI.ExternalCommandData commandData;

        private readonly HighLightConnectionEvent highLightEvent;

        /// <summary>
        /// Produces the serializable form of a selection, which StoreSelection then writes to disk.
        /// </summary>
        private readonly GetSerializableSelectionEvent getSerializableSelectionEvent;
        private IIdeaLogger ideaLogger;
        /// <summary>
        /// When true, both ConverseFactory steps are skipped: material penalization in GetOpenModel
        /// and CheckConversion after import. The constructor defaults it to true.
        /// </summary>
        private readonly bool skipConversion;

        public RevitPrideZa(
            IIdeaLogger logger,
            Autodesk.Revit.UI.ExternalCommandData commandData,
            FullyLoadSelectionEvent fullyLoadSelectionEvent,
            GetSelectionEvent getSelectionEvent,
            GetOpenModelEvent getOpenModelEvent,
            HighLightConnectionEvent highLightEvent,
            GetSerializableSelectionEvent getSerializableSelectionEvent,
            bool skipConversion = true)
        {
            this.ideaLogger = logger;
            this.commandData = commandData;

            this.fullyLoadSelectionEvent = fullyLoadSelectionEvent;
            this.getSelectionEvent = getSelectionEvent;
            this.getOpenModelEvent = getOpenModelEvent;
            this.highLightEvent = highLightEvent;
            this.getSerializableSelectionEvent = getSerializableSelectionEvent;
            this.selectionDescriptorDictionary = new ConcurrentDictionary<int, SelectionDescriptorRevit>();
            this.skipConversion = skipConversion;
            // Saved selections load on a background task so the constructor does not wait for
            // them. Each file's descriptor goes through fullyLoadSelectionEvent, and the resolved
            // selection is added under the Id it reports.
            Task.Run(() =>
            {
                var savedselections = SelectionDescriptorRevit.ReadRevitSelectionFiles(GetProjetSelectionPath());
                foreach (var item in savedselections)
                {
                    this.fullyLoadSelectionEvent.Raise(item.Value);
                    var res = fullyLoadSelectionEvent.GetResuls();

                    ((IDictionary<int, SelectionDescriptorRevit>)this.selectionDescriptorDictionary).Add(res.Id, res);
                }
            });
            // Conversion tables are set up on the calling thread while the saved-selection task
            // may still be running.
            this.InitConversiontTables();

            // The logger passed in is only in use until this line; from here on the named
            // diagnostics logger replaces it.
            this.ideaLogger = IdeaDiagnostics.GetLogger("revit.revittoprideza");

            // Sets the thread's UI culture to a culture built from the current culture's name.
            Thread.CurrentThread.SetCurrentUICulture(new CultureInfo(CultureInfo.CurrentCulture.Name));
        }

        /// <summary>
        /// The Revit version name; the import commands prepend it to the assembly name in their
        /// event log entries.
        /// </summary>
        protected override string ApplicationName => this.commandData.Application.Application.VersionName;

        public override void ActivateInBIM(List<BIMItemId> items)
        {
            this.ideaLogger.LogEventInformation(new BimPluginCommandEvent("ActivateInBIM"));
            try
            {
                // The highlight event is raised with null before any check, so it fires even when
                // nothing will be highlighted.
                this.highLightEvent.Raise(null);
                if (items == null || items.Count == 0)
                {
                    return;
                }
                // Only the first BIMItemsGroup item is used. Its Id is the connection id the
                // selection was stored under by StoreSelection or the start-up load.
                var connectionItem = items.Find(x => x.Type == BIMItemType.BIMItemsGroup);

                if (connectionItem != null && this.selectionDescriptorDictionary.TryGetValue(connectionItem.Id, out var found))
                {
                    this.ideaLogger.LogInformation($"Found Item id {connectionItem.Id}");
                    this.highLightEvent.Raise(found);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the host sees no failure from this call.
                this.ideaLogger.LogError("Revit ActivateInBIM failed with error ", ex);
            }
        }

        /// <summary>
        /// Asks Revit for the model of one selection. When openModelContainer is given, its model
        /// and results go along with the request, which lets ImportActive build one model across
        /// several selections.
        /// </summary>
        private OpenModelContainer GetOpenModel(CountryCode countryCode, SelectionDescriptorRevit selection, OpenModelContainer openModelContainer = null)
        {
            var penalization = new List<PersistentConversion>();
            // With skipConversion set, penalization stays an empty list.
            if (!this.skipConversion)
            {
                // The factory gets a blank OpenModel that carries only the country code. It is
                // used here just to read the persistent material conversions.
                var conversionfactory = new ConverseFactory(new OpenModel.OpenModel() { OriginSettings = new OriginSettings() { CountryCode = countryCode } }, this.GetCrossectionList(countryCode), this.GetMaterialList(countryCode));
                penalization = conversionfactory.GetPersistentMaterialConversions();
            }
            // The request bundles the country, the selection, point and member id tables, project
            // cross-sections and materials with their conversion dictionaries, penalization and
            // the optional container, in the order the event expects.
            this.getOpenModelEvent.Raise(new Tuple<CountryCode, ConversionIdTable, Tuple<ConversionIdTable, ConversionIdTable>, SelectionDescriptorRevit, Tuple<List<ProjectItem>, List<ProjectItem>, ConversionDictionaryString, ConversionDictionaryString>, List<PersistentConversion>, OpenModelContainer>
                (countryCode,
                this.conversionSelectionIdTable,
                new Tuple<ConversionIdTable, ConversionIdTable>(this.conversionPointIdTable, this.conversionMemberIdTable),
                selection,
                new Tuple<List<ProjectItem>, List<ProjectItem>, ConversionDictionaryString, ConversionDictionaryString>(
                    this.GetCrossectionsInProject().Select(css => new ProjectItem() { Identifier = css.Identifier, Name = css.Name }).ToList(),
                    this.GetMaterialsInProject(),
                    this.tableCrossSection,
                    this.tableMaterials),
                penalization,
                openModelContainer));

            var resp = this.getOpenModelEvent.GetResuls();
            if (resp != null)
            {
                // The returned tables replace the stored ones, so the next call and
                // SaveConversiontTables use the updated mapping.
                this.tableCrossSection = resp.Item2;
                this.tableMaterials = resp.Item3;
                // For example, a project path of "C:\\models\\Tower.rvt" gives the project name
                // "Tower".
                resp.Item1.OpenModel.OriginSettings.ProjectName = Path.GetFileNameWithoutExtension(this.GetProjetPath());
                return resp.Item1;
            }
            else
            {
                // A missing answer becomes an exception, which both import methods catch and turn
                // into an error message.
                throw new Exception("Get OpenModel Event failed");
            }
        }

        /// <summary>
        /// Gets the user's selection in Revit, adds every connection point as a node, then merges
        /// each usable selection into one shared model through GetOpenModel, storing each one and
        /// listing it as a Node item.
        /// </summary>
        protected override ModelBIM ImportActive(OpenModel.CountryCode countryCode, RequestedItemsType requestedType)
        {
            this.ideaLogger.LogInformation("Import");
            this.ideaLogger.LogEventInformation(new BimPluginCommandEvent("Import", this.ApplicationName + Assembly.GetExecutingAssembly().GetName().Name));
            OpenModel.OpenModel openModel = null;
            OpenModelResult openModelResult = null;
            OpenMessages openMessages = new OpenMessages();
            var modelBIM = new ModelBIM { Items = new List<BIMItemId>(), Project = this.GetProjetPath() };

            // The Revit window is brought to the front before the user is asked to select.
            CADApplicationBIM.ForceForegroundWindow(this.commandData.Application.MainWindowHandle);

            try
            {
                // Always false here; every selection gets it as ImportRecommendedWelds.
                var ConvertMemberAsWelds = false;
                this.getSelectionEvent.Raise(requestedType);
                var revitSelection = this.getSelectionEvent.GetResuls();
                this.ideaLogger.LogInformation("selection done");
                // A null selection returns null rather than an error model.
                if (revitSelection == null)
                {
                    return null;
                }
                // The id tables are shared with this converter so that ids stay consistent with
                // GetOpenModel and later imports.
                var revitToIOM = new RevitToIOM()
                {
                    ConversionPointIdTable = this.conversionPointIdTable,
                    ConversionSelectionIdTable = this.conversionSelectionIdTable,
                    ConversionMemberIdTable = this.conversionMemberIdTable
                };
                openModel = revitToIOM.CreateIDEAOpenModel(countryCode);
                this.ideaLogger.LogInformation($"process {revitSelection.Count} selections");
                // Nodes for all connection points are added before any selection's members are
                // converted.
                foreach (var item in revitSelection)
                {
                    var selectedBeamsHandles = new List<string>();
                    foreach (var SelectedBeam in item.SelectedBeams)
                    {
                        selectedBeamsHandles.Add(SelectedBeam.Handle);
                    }
                    selectedBeamsHandles.Sort();
                    revitToIOM.AddNodeToOpenModel2(item.ConnectionPoint, openModel);
                }

                foreach (var selection in revitSelection)
                {
                    // Incomplete selections are skipped, so they are neither stored nor returned
                    // as items.
                    if (selection == null || selection.Beams.Count == 0 || selection.SelectedBeams.Count == 0 || selection.SelectedRevitBeams.Count == 0)
                    {
                        continue;
                    }
                    selection.ImportRecommendedWelds = ConvertMemberAsWelds;
                    // The container carries the model and results from earlier iterations, so each
                    // selection adds to the same model.
                    var result = this.GetOpenModel(countryCode, selection, new OpenModelContainer { OpenModel = openModel, OpenModelResult = openModelResult });
                    openModel = result.OpenModel;
                    openModelResult = result.OpenModelResult;
                    this.ideaLogger.LogInformation("created open model done");
                    // Coordinates are scaled by CssUnitScale and compared exactly; a point is
                    // found only when all three match exactly.
                    var foundPoint = openModel.Point3D.Find(point => point.X == selection.ConnectionPoint.x * CssUnitScale && point.Y == selection.ConnectionPoint.y * CssUnitScale && point.Z == selection.ConnectionPoint.z * CssUnitScale);
                    if (foundPoint != null)
                    {
                        // The selection takes the id of the connection point on that node. If a
                        // point matches but no connection point uses it, the selection is skipped.
                        // If no point matches, the selection keeps its current Id.
                        var node = openModel.ConnectionPoint.Find(x => x.Node.Id == foundPoint.Id);

                        if (node == null)
                        {
                            continue;
                        }
                        selection.Id = node.Id;
                    }
                    // This overrides the project name set in GetOpenModel. First throws when there
                    // are no connection points, and the catch below handles that.
                    openModel.OriginSettings.ProjectName = openModel.ConnectionPoint.First().Name;
                    // Each selection is saved and registered before it is listed, so ActivateInBIM
                    // and ImportSelection can find it by this Id.
                    this.StoreSelection(selection);
                    modelBIM.Items.Add(new BIMItemId { Id = selection.Id, Type = BIMItemType.Node });
                    // Conversion tables are saved after every selection, not once at the end.
                    this.SaveConversiontTables();
                }
                // The conversion check runs once, on the combined model.
                if (!this.skipConversion)
                {
                    var conversionfactory = new ConverseFactory(openModel, this.GetCrossectionList(countryCode), this.GetMaterialList(countryCode));

                    openModel = conversionfactory.CheckConversion();
                }
                modelBIM.Model = openModel;
                modelBIM.Results = openModelResult;
                modelBIM.Messages = openMessages;
            }
            catch (Exception ex)
            {
                // On failure the result has no model or results, only one error message with the
                // exception text.
                this.ideaLogger.LogError("Revit Import active failed with error ", ex);

                modelBIM.Model = null;
                modelBIM.Results = null;
                modelBIM.Messages = new OpenMessages();
                modelBIM.Messages.Add(OpenMessage.Create(MessageNumber.ERR_ERROR_BASE, null, null, ex.Message));
                return modelBIM;
            }
            if (openModelResult == null)
            {
                openModelResult = new OpenModelResult() { ResultOnMembers = new List<ResultOnMembers>() { new ResultOnMembers() } };
            }

            return modelBIM;
        }

        /// <summary>
        /// Writes the selection into the project's selection folder, creating the folder if needed.
        /// It then stores the selection by indexer, so storing the same Id again overwrites the
        /// earlier entry.
        /// </summary>
        private void StoreSelection(SelectionDescriptorRevit selection)
        {
            var path = this.GetProjetSelectionPath();
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            this.getSerializableSelectionEvent.Raise(selection);
            var serialize = this.getSerializableSelectionEvent.GetResuls();
            selection.Save(path, serialize);

            this.selectionDescriptorDictionary[selection.Id] = selection;
            this.ideaLogger.LogInformation($"Store selection id {selection.Id} path {path}");
        }

        /// <summary>
        /// Rebuilds the model for one stored selection, looked up by the group's Id, and returns it
        /// with the group's items.
        /// </summary>
        protected override ModelBIM ImportSelection(OpenModel.CountryCode countryCode, BIMItemsGroup bIMItemsGroup)
        {
            this.ideaLogger.LogInformation($"Revit update");
            this.ideaLogger.LogEventInformation(new BimPluginCommandEvent("Update", this.ApplicationName + Assembly.GetExecutingAssembly().GetName().Name));
            OpenModel.OpenModel openModel;
            OpenModelResult openModelResult;
            OpenMessages openMessages = new OpenMessages();
            try
            {
                this.ideaLogger.LogInformation($"selection id {bIMItemsGroup.Id}");
                if (!this.selectionDescriptorDictionary.TryGetValue(bIMItemsGroup.Id, out var selection))
                {
                    // An unknown Id is only accepted for a Members request with Id -1. Such a
                    // group becomes a temporary descriptor at origin 0,0,0 that holds just the
                    // member items.
                    if (bIMItemsGroup.Type == RequestedItemsType.Members && bIMItemsGroup.Id == -1)
                    {
                        var selectionSerial = new SelectionDescriptorSerializable()
                        {
                            Beams = new List<Selectionidentificator>(),
                            X = 0,
                            Y = 0,
                            Z = 0,
                            ImportRecommendedWelds = false,
                            ConectedObjects = new List<Selectionidentificator>(),
                            Id = bIMItemsGroup.Id,
                        };

                        // Only Member items are used; each item's Id becomes the ASId, and no
                        // handle is set.
                        bIMItemsGroup.Items.ForEach(x =>
                        {
                            if (x.Type == BIMItemType.Member)
                            {
                                selectionSerial.Beams.Add(new Selectionidentificator()
                                {
                                    ASId = x.Id
                                });
                            }
                        });
                        this.fullyLoadSelectionEvent.Raise(selectionSerial);
                        selection = fullyLoadSelectionEvent.GetResuls();
                    }
                    else
                    {
                        // Any other unknown Id returns null.
                        return null;
                    }
                }
                if (selection == null)
                {
                    return null;
                }
                // No container is passed, so a fresh model is built for this selection alone.
                var result = this.GetOpenModel(countryCode, selection);
                openModel = result.OpenModel;
                openModelResult = result.OpenModelResult;
                if (!this.skipConversion)
                {
                    var conversionfactory = new ConverseFactory(openModel, this.GetCrossectionList(countryCode), this.GetMaterialList(countryCode));
                    openModel = conversionfactory.CheckConversion();
                }
                // The first item takes the selection's Id. An empty Items list throws here and is
                // reported through the catch.
                bIMItemsGroup.Items[0].Id = selection.Id;

                if (bIMItemsGroup.Type == RequestedItemsType.Members && bIMItemsGroup.Id == -1)
                {
                    // For an ad-hoc member import, connection points are removed so that only
                    // members come back.
                    openModel.ConnectionPoint.Clear();
                }
                this.SaveConversiontTables();
            }
            catch (Exception ex)
            {
                this.ideaLogger.LogError("Revit update active failed with error ", ex);
                var messages = new OpenMessages();
                messages.Add(OpenMessage.Create(MessageNumber.ERR_ERROR_BASE, null, null, ex.Message));
                var exmodelBIM = new ModelBIM
                {
                    Model = null,
                    Results = null,
                    Items = null,
                    Messages = messages
                };
                return exmodelBIM;
            }
            if (openModelResult == null)
            {
                openModelResult = new OpenModelResult() { ResultOnMembers = new List<ResultOnMembers>() { new ResultOnMembers() } };
            }

            var modelBIM = new ModelBIM
            {
                Items = bIMItemsGroup.Items,
                Model = openModel,
                Results = openModelResult,
                Messages = openMessages,
                Project = this.GetProjetPath()
            };

            return modelBIM;
        }

        public override string GetProjetPath()
        {
            return GetProjetFilePath(commandData);
        }

        /// <summary>
        /// Returns the active document's path when the write-permission check passes for it;
        /// otherwise returns the backup project path that CADApplicationBIM gives for it.
        /// </summary>
        public static string GetProjetFilePath(Autodesk.Revit.UI.ExternalCommandData commandData)
        {
            var path = commandData.Application.ActiveUIDocument.Document.PathName;
            if (CADApplicationBIM.HasWritePermissionOnDir(path))
            {
                return path;
            }
            return CADApplicationBIM.GetBackUpProjectPath(path);
        }
    }
}
