/*
 * Lets code on other threads ask Revit to run work on its API context and, for the two-parameter
 * wrappers, wait for the answer. A caller calls Raise with arguments, which stores them and raises
 * the ExternalEvent. Revit later calls Execute(UIApplication), which passes the stored arguments
 * to the subclass's Execute. In the result-returning variant a semaphore with one slot pairs each
 * Raise with a later GetResuls, so the caller blocks until the result is stored. The concrete
 * events read a selection, convert it to and from a serializable form, and build an IDEA OpenModel
 * with its results and conversion tables.
 */
using Autodesk.Revit.UI;
using PrideZa.CADCommon;
using PrideZa.Plugin;
using PrideZa.RevitPlugin;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace PrideZa.Revit
{
    /// <summary>
    /// Fire-and-forget handler: arguments go in through Raise, and nothing comes back to the
    /// caller.
    /// </summary>
    public abstract class RevitEventWrapper<T> : IExternalEventHandler
    {
        /// <summary>
        /// Guards savedArgs, which Raise writes on the caller's thread and Execute reads on Revit's
        /// thread.
        /// </summary>
        private readonly object @lock;
        private T savedArgs;
        private readonly ExternalEvent revitEvent;

        public abstract void Execute(UIApplication app, T args);

        protected RevitEventWrapper() {

            revitEvent = ExternalEvent.Create(this);
            @lock = new object();
        }

        /// <summary>
        /// Called by Revit through IExternalEventHandler; it hands the stored arguments to the
        /// typed overload.
        /// </summary>
        public void Execute(UIApplication app) {
            T args;
            lock (@lock) {
                args = savedArgs;
                // Clearing the slot means a later run without a new Raise sees default rather than
                // stale arguments.
                savedArgs = default;
            }
            Execute(app, args);
        }

        public string GetName() {
            return GetType().Name;
        }

        public ExternalEvent GetEvent() {
            return revitEvent;
        }

        /// <summary>
        /// If Raise is called twice before Revit runs the handler, only the later arguments are
        /// kept.
        /// </summary>
        public void Raise(T args) {
            lock (@lock) {
                 savedArgs = args;
            }
            revitEvent.Raise();
        }
    }


    public class GetSelectionEvent : RevitEventWrapper<RequestedItemsType, List<SelectionDescriptorRevit>>
    {
        /// <summary>
        /// Only Connections and SingleConnection produce a list; any other value, or any exception,
        /// returns null.
        /// </summary>
        public override List<SelectionDescriptorRevit> Execute(UIApplication app, RequestedItemsType args) {
            try
            {
                var tool = new RevitToIdeaTool();
                List<SelectionDescriptorRevit> selections = null ;
                switch (args)
                {
                    case RequestedItemsType.Connections:
                    case RequestedItemsType.SingleConnection:
                        {
                            // Single mode wraps one descriptor in a list, so both modes return the
                            // same shape.
                            if (args == RequestedItemsType.SingleConnection)
                            {
                                var beams = new List<Tuple<Autodesk.Revit.DB.ElementId, long, Autodesk.Revit.DB.Element>>();
                                var connEls = new List<Autodesk.Revit.DB.Element>();
                                // If the returned object is not a SelectionDescriptorRevit, sel is
                                // null and the next line throws, which the catch turns into a null
                                // result.
                                var sel = tool.GetSelection(app, ref beams, ref connEls) as SelectionDescriptorRevit;
                                sel.SelectedRevitBeams = beams;
                                sel.ConnectionElements = connEls;
                                selections = new List<SelectionDescriptorRevit>() { sel };
                            }
                            else
                                selections = tool.GetBulkSelection(app);
                            if (selections == null) { return null; }

                            break;
                        }
                }

                return selections;
            }
            catch {
                return null;
            }
        }

        public new string GetName() {
            return "Get selection event";
        }
    }

    public class FullyLoadSelectionEvent : RevitEventWrapper<SelectionDescriptorSerializable, SelectionDescriptorRevit>
    {
        /// <summary>
        /// Rebuilds a live Revit descriptor from its serialized form against the current
        /// application, then fills in the rest of its data.
        /// </summary>
        public override SelectionDescriptorRevit Execute(UIApplication app, SelectionDescriptorSerializable args) {
            var tool = new RevitToIdeaTool();
            var sel = new SelectionDescriptorRevit();
            sel.SetAfterDeSerialize(args, app);
            return tool.FullyFillSelection(app, sel);
        }

        public new string GetName() {
            return "Fully load selection event";
        }
    }

    public class GetSerializableSelectionEvent : RevitEventWrapper<SelectionDescriptorRevit, SelectionDescriptorSerializable>
    {
        public override SelectionDescriptorSerializable Execute(UIApplication app, SelectionDescriptorRevit args) {
            // Reverse of FullyLoadSelectionEvent: turns a live descriptor into its serializable
            // form.
            return args.GetForSerialize(app);
        }

        public new string GetName() {
            return "Fully load selection event";
        }
    }

    public class GetOpenModelEvent : RevitEventWrapper<System.Tuple<SyneLin.OpenModel.CountryCode, LinkTools.ConversionIdTable, Tuple<LinkTools.ConversionIdTable, LinkTools.ConversionIdTable>, SelectionDescriptorRevit, Tuple<List<ProjectItem>, List<ProjectItem>, ConversionDictionaryString, ConversionDictionaryString>, List<ConversionTables.PersistentConversion>, SyneLin.OpenModel.OpenModelContainer>,
                                                     Tuple<SyneLin.OpenModel.OpenModelContainer, ConversionDictionaryString, ConversionDictionaryString>>
    {
        Diagnostics.IIdeaLogger ideaLogger = PrideZa.Diagnostics.IdeaDiagnostics.GetLogger("revit.toprideza.projmgr");

        /// <summary>
        /// Item1 country code; Item2 selection id table; Item3 point and member id tables; Item4
        /// selection; Item5 cross-section items, material items, cross-section table, material
        /// table; Item6 persistent conversions; Item7 optional existing container.
        /// </summary>
        public override Tuple<SyneLin.OpenModel.OpenModelContainer, ConversionDictionaryString, ConversionDictionaryString> Execute(UIApplication app, Tuple<SyneLin.OpenModel.CountryCode, LinkTools.ConversionIdTable, Tuple<LinkTools.ConversionIdTable, LinkTools.ConversionIdTable>, SelectionDescriptorRevit, Tuple<List<ProjectItem>, List<ProjectItem>, ConversionDictionaryString, ConversionDictionaryString>, List<ConversionTables.PersistentConversion>, SyneLin.OpenModel.OpenModelContainer> args) {
            var revitToIDEA = new RevitToIOM(args.Item1);
            revitToIDEA.Revit = app;
            revitToIDEA.ConversionPointIdTable = args.Item3.Item1;
            revitToIDEA.ConversionSelectionIdTable = args.Item2;
            revitToIDEA.ConversionMemberIdTable = args.Item3.Item2;

            // Caller-supplied tables replace the converter's own only when non-null.
            if (args.Item5.Item3 != null)
                revitToIDEA.TableCrossSection = args.Item5.Item3;
            if (args.Item5.Item4 != null)
                revitToIDEA.TableMaterials = args.Item5.Item4;

            revitToIDEA.TableCrossSection.InitMerge(args.Item5.Item1);
            revitToIDEA.TableMaterials.InitMerge(args.Item5.Item2);
            ideaLogger.LogInformation("Init mprl items done");

            // Passing an existing container reuses its model and results instead of creating new
            // ones.
            var om = args.Item7?.OpenModel;
            var omr = args.Item7?.OpenModelResult;

            if (om == null)
            {
                om= revitToIDEA.CreateIDEAOpenModel(args.Item1);
            }
            ideaLogger.LogInformation("Created IDEA OpenModel");


            var custom = new List<ProjectItem>();
            // Builds a list from the persistent conversions whose New key is already in the
            // material table, each with the mapped id and the Original name. The list is built
            // before the model's materials are merged and applied after them.
            foreach (var conv in args.Item6)
            {
                if (revitToIDEA.TableMaterials.ContainsKey(conv.New))
                {
                    custom.Add(new ProjectItem() { Identifier = revitToIDEA.TableMaterials.MapId(conv.New), Name = conv.Original });
                }
            }
            ideaLogger.LogInformation("IDEA OpenModel converted");

            // merge cross-sections
            if (om != null)
            {
                // Each cross-section and material in the model is merged into its table as an (Id,
                // Name) item; steel, concrete and reinforcement all go into one material table.
                revitToIDEA.TableCrossSection.Merge(om.CrossSection.Select(css => new ProjectItem() { Identifier = css.Id, Name = css.Name }).ToList());
                // merge materials
                revitToIDEA.TableMaterials.Merge(om.MatSteel.Select(mat => new ProjectItem() { Identifier = mat.Id, Name = mat.Name }).ToList());
                revitToIDEA.TableMaterials.Merge(om.MatConcrete.Select(mat => new ProjectItem() { Identifier = mat.Id, Name = mat.Name }).ToList());
                revitToIDEA.TableMaterials.Merge(om.MatReinforcement.Select(mat => new ProjectItem() { Identifier = mat.Id, Name = mat.Name }).ToList());
            }
            ideaLogger.LogInformation("IDEA OpenModel Materials merged");
            // For mprl items
            revitToIDEA.TableMaterials.InitMerge(custom);
            // create connection
            revitToIDEA.AddConnectionToOpenModel(om, args.Item4, args.Item4.SelectedRevitBeams);
            ideaLogger.LogInformation("IDEA OpenModel connection added");
            revitToIDEA.AddLoadCases(om);
            ideaLogger.LogInformation("IDEA OpenModel LoadCases added");
            revitToIDEA.AddCombinations(om);
            ideaLogger.LogInformation("IDEA OpenModel Combinations added");
            // create results
            omr = revitToIDEA.CreateIDEAOpenModelResults(om, args.Item4, omr);
            ideaLogger.LogInformation("IDEA OpenModel Result added");

            om.OriginSettings.ImportRecommendedWelds = args.Item4.ImportRecommendedWelds;

            om.OriginSettings.CheckEquilibrium = true;

            // Both tables are returned with the container so the caller can keep the updated
            // mappings.
            return new Tuple<SyneLin.OpenModel.OpenModelContainer, ConversionDictionaryString, ConversionDictionaryString>(new SyneLin.OpenModel.OpenModelContainer() { OpenModel = om, OpenModelResult = omr }, revitToIDEA.TableCrossSection, revitToIDEA.TableMaterials);
        }

        public new string GetName() {
            return "Get selection event";
        }
    }

    /// <summary>
    /// Request/response handler: Raise takes the semaphore slot, Execute gives it back once the
    /// result is stored, and GetResuls then reads that result.
    /// </summary>
    public abstract class RevitEventWrapper<T,R> : IExternalEventHandler
    {
        /// <summary>
        /// Created with count 1 and maximum 1, so at most one request is in flight between a Raise
        /// and the Execute that answers it.
        /// </summary>
        public Semaphore resutSemapfore;
        private readonly object @lock;
        private T savedArgs;
        private R savedResult;
        private readonly ExternalEvent revitEvent;

        public abstract R Execute(UIApplication app, T args);

        protected RevitEventWrapper() {
            resutSemapfore = new Semaphore(1, 1);
            revitEvent = ExternalEvent.Create(this);
            @lock = new object();
        }

        /// <summary>
        /// Args are not cleared here, unlike the one-parameter wrapper.
        /// </summary>
        public void Execute(UIApplication app) {
            T args;
            R result;
            lock (@lock)
            {
                args = savedArgs;
            }
            // If the typed Execute throws, the finally block still stores default and releases the
            // slot, and the exception continues to Revit.
            result = default;
            try
            {
                result = Execute(app, args);
            }
            finally
            {
                lock (@lock)
                {
                    // Result and release sit under the same lock, so the stored value is set
                    // before any waiter can take the slot.
                    savedResult = result;
                    resutSemapfore.Release(1);
                }
            }
        }

        public string GetName()
        {
            return GetType().Name;
        }

        public ExternalEvent GetEvent()
        {
            return revitEvent;
        }

        /// <summary>
        /// Blocks until the pending Execute has released the slot. Before any Raise the slot is
        /// free, so this returns default straight away.
        /// </summary>
        public R GetResuls()
        {
            resutSemapfore.WaitOne();
            R result = savedResult;
            // The value is cleared, so a second read without a new request gets default.
            savedResult = default;
            resutSemapfore.Release(1);
            return result;
        }

        public void Raise(T args)
        {
            // Waits until any earlier request has finished executing before its arguments are
            // overwritten.
            resutSemapfore.WaitOne();
            lock (@lock) {
                savedArgs = args;
            }
            revitEvent.Raise();
        }

    }
}
