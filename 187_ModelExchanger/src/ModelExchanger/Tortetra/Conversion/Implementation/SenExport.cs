/*
 * Turns a SenModel into an AnalysisModel. Export clears the shared reference dictionary, assigns
 * colours and maps subsoils on their own, because IsSenTypeExcluded keeps SenSubsoil out of the
 * base class's ConvertModel pass. That pass gathers each job's objects through
 * ObjectsForTypeCallBack and stores the results through AddObjectCallBack. Only when the converted
 * model is valid does Export go on to attach results with the same reference dictionary, transform
 * to the requested local coordinate system, optionally compute areas and lengths, and validate.
 * PrepareErrorMessage turns a failed item into an exception that names duplicate ids or lists
 * validation errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CSInfrastructure.CodeContracts;
using CSInfrastructure.FluentValidation;
using CSInfrastructure.Helpers;
using CSInfrastructure.Mappers;
using JetBrains.Annotations;
using ModelExchanger.AnalysisDataModel;
using ModelExchanger.AnalysisDataModel.Contracts;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Models;
using ModelExchanger.AnalysisDataModel.Subtypes;
using ModelExchanger.Tortetra.Conversion.Contracts;
using ModelExchanger.Tortetra.Conversion.Implementation.ResultsExport;
using ModelExchanger.Tortetra.DataAccess.Implementation.Interfaces;
using ModelExchanger.Tortetra.DataAccess.Models.Interfaces;
using ModelExchanger.Tortetra.DataAccess.Models.Model;
using Tortetra.Conversion.Implementation.ImportExportUtils;
using SenModel = DataModelDataAccess.SenModel;

namespace ModelExchanger.Tortetra.Conversion.Implementation
{
    // The global namespace AnalysisModel (006, 145) hides this type at file level.
    using AnalysisModel = global::ModelExchanger.AnalysisDataModel.Models.AnalysisModel;

    /// <summary>
    /// The type arguments are source object, target object, source model and target model, in that
    /// order, matching the callback overrides below.
    /// </summary>
    public sealed class SenExport : SenExportImportBase<ISenObject, IAnalysisObject, SenModel, AnalysisModel>, ISenExport
    {
        #region Fields

        private readonly ISenResultsExport resultExport;
        private readonly ISenModelColorService colorService;
        private readonly IAnalysisModelService modelService;
        private readonly IAnalysisModelLocalCoordinateSystemTransformationService lcsTransformationService;
        private readonly ILengthCalculationService lengthCalculationService;
        private readonly IAreaCalculationService areaCalculationService;

        #endregion

        #region Constructor

        public SenExport([NotNull] IObjectMapper mapper,
                         [NotNull] IDependsOnAttributeHelper dependsOnAttributeHelper,
                         [NotNull] IAnalysisModelService modelService,
                         [NotNull] ISenModelColorService colorService,
                         [NotNull] IAnalysisModelLocalCoordinateSystemTransformationService lcsTransformationService,
                         [NotNull] IAreaCalculationService areaCalculationService,
                         [NotNull] ILengthCalculationService lengthCalculationService,
                         [NotNull] ISenResultsExport resultExport)
            : base(mapper, dependsOnAttributeHelper)
        {
            this.resultExport = resultExport;
            this.modelService = Guard.IsNotNull(modelService, nameof(modelService));
            this.areaCalculationService = Guard.IsNotNull(areaCalculationService, nameof(areaCalculationService));
            this.lengthCalculationService = Guard.IsNotNull(lengthCalculationService, nameof(lengthCalculationService));
            this.colorService = Guard.IsNotNull(colorService, nameof(colorService));
            this.lcsTransformationService = Guard.IsNotNull(lcsTransformationService, nameof(lcsTransformationService));
        }

        #endregion

        #region ISenExport Members

        [NotNull]
        public AnalysisModel Export([NotNull] SenModel senModel)
        {
            // Uses the global coordinate system; the other configuration fields keep their default
            // values.
            return Export(senModel, new SenExportConfiguration { LocalCoordinateSystem = LocalCoordinateSystem.Global });
        }


        [NotNull]
        public AnalysisModel Export([NotNull] SenModel senModel,
                                    [NotNull] SenExportConfiguration configuration)
        {
            // Clearing first keeps references recorded by an earlier conversion from resolving
            // into this model.
            Mapper.ClearReferencesMap();

            this.colorService.CreateColors(senModel);

            foreach (var subsoil in senModel.Subsoils)
            {
                // A null or empty C1Z is set to "Linear" on the input subsoil itself, so the
                // caller's SenModel is changed.
                subsoil.C1Z = string.IsNullOrEmpty(subsoil.C1Z) ? "Linear" : subsoil.C1Z;
                // The returned Subsoil is discarded; this is the only point where export passes
                // subsoils through the mapper, because the base conversion skips them.
                Mapper.Map<Subsoil>(subsoil);
            }

            var remodel = ConvertModel(senModel);

            // Stop further steps if model is not valid.
            if (!remodel.IsModelValid())
            {
                // An invalid model comes back without results, coordinate transform, area or
                // length calculation and final validation, so callers must check its validity
                // themselves.
                return remodel;
            }

            // Results are resolved against the reference dictionary filled by the conversion
            // above, so this call must come before any further ClearReferencesMap.
            this.resultExport.ExportResults(senModel.Results, remodel, Mapper.ReferenceDictionary);

            this.lcsTransformationService.Transform(remodel, configuration.LocalCoordinateSystem);

            if (configuration.IsAreaCalculationUse)
            {
                this.areaCalculationService.CalculateAreas(remodel, CalculationControl.AllElements);
            }

            if (configuration.IsLengthCalculationUse)
            {
                this.lengthCalculationService.CalculateLengths(remodel, CalculationControl.AllElements);
            }

            // Validation runs last, so it sees the transformed coordinates and any computed areas
            // and lengths.
            this.modelService.ValidateModel(remodel);

            return remodel;
        }

        #endregion

        #region Overrides

        protected override IEnumerable<ISenObject> ObjectsForTypeCallBack(SenModel fromModel, Type analysisType)
        {
            // Here analysisType is the SEN type of the current job. Objects are matched by runtime
            // type, so subclasses are included, and ToArray takes a fixed snapshot.
            return fromModel.AllObjects.Where(analysisType.IsInstanceOfType).ToArray();
        }


        protected override void AddObjectCallBack(AnalysisModel toModel, IAnalysisObject data)
        {
            this.modelService.AddItemToModel(toModel, data);
        }


        protected override bool IsSenTypeExcluded(Type typeForJob)
        {
            // Subsoils are mapped separately in Export before ConvertModel runs.
            return typeForJob == typeof(SenSubsoil) || base.IsSenTypeExcluded(typeForJob);
        }


        protected override Exception PrepareErrorMessage(ISenObject fromItem,
                                                         SenModel fromModel,
                                                         AnalysisModel toModel,
                                                         Exception ex)
        {
            // A duplicate id in the target model is checked first, then validation errors; only
            // when neither applies is the base message used.
            var withSameId = toModel.Where(x => x.Id == fromItem.Id);
            // The query is materialised once, so Any and the loop below do not evaluate it twice.
            var items = withSameId as IAnalysisObject[] ?? withSameId.ToArray();
            if (items.Any())
            {
                var errorMessage = "Object with same Id already added " + fromItem?.Name + " " +
                                   Environment.NewLine;
                errorMessage += "Following objects has same id !";

                foreach (var y in items)
                {
                    // Name and type name are joined with no separator: an item named N1 of type
                    // Node adds "N1Node" followed by a line break.
                    errorMessage += y?.Name + y?.GetType().Name;
                    errorMessage += Environment.NewLine;
                }

                return new Exception(errorMessage, ex);
            }

            if (toModel.Errors.Any())
            {
                var errorMessage = "Validation errors" + Environment.NewLine;

                foreach (ValidationResult errorResults in toModel.Errors)
                {
                    foreach (var msg in errorResults.ValidationResults)
                    {
                        // Messages from every error entry are appended back to back, with nothing
                        // between them.
                        errorMessage += msg;
                    }
                }

                return new Exception(errorMessage, ex);
            }

            return base.PrepareErrorMessage(fromItem, fromModel, toModel, ex);
        }

        #endregion
    }
}
