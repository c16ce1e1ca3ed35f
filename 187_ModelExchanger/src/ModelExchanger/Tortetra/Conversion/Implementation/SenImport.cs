/*
 * Turns an AnalysisModel into a new SenModel. Import first makes sure the input holds a
 * ModelInformation, remembers its local coordinate system, transforms the input to global
 * coordinates, validates it and clears the shared reference dictionary. Subsoils are then mapped
 * on their own, and the base class's ConvertModel converts the other objects. A fresh SenModel is
 * assembled from the subsoils, the converted objects that pass IsValidForImport and any internal
 * nodes built for them, and the remembered coordinate system is stored on it.
 * oneSenTyManyAdmMapping lets a single job collect objects of several analysis types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CSInfrastructure.CodeContracts;
using CSInfrastructure.Helpers;
using CSInfrastructure.Mappers;
using JetBrains.Annotations;
using ModelExchanger.AnalysisDataModel;
using ModelExchanger.AnalysisDataModel.Contracts;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Models;
using ModelExchanger.AnalysisDataModel.Subtypes;
using ModelExchanger.Tortetra.Conversion.Contracts.Services;
using ModelExchanger.Tortetra.Conversion.Implementation.ImportExportUtils;
using ModelExchanger.Tortetra.DataAccess.Models.Connections;
using ModelExchanger.Tortetra.DataAccess.Models.Interfaces;
using ModelExchanger.Tortetra.DataAccess.Models.Loads;
using ModelExchanger.Tortetra.DataAccess.Models.Model;
using Tortetra.Conversion.Contracts;
using Tortetra.Conversion.Implementation.ImportExportUtils;
using SenModel = DataModelDataAccess.SenModel;

namespace ModelExchanger.Tortetra.Conversion.Implementation
{
    // The global namespace AnalysisModel (006, 145) hides this type at file level.
    using AnalysisModel = global::ModelExchanger.AnalysisDataModel.Models.AnalysisModel;

    public sealed class SenImport : SenExportImportBase<IAnalysisObject, ISenObject, AnalysisModel, SenModel>,
                                    ISenImport
    {
        #region Fields

        private readonly IAnalysisModelLocalCoordinateSystemTransformationService lcsTransformationService;
        private readonly ISenInternalNodesHelper internalNodesHelper;
        private readonly ICorrespondingTypeService corresponding;
        private readonly IAnalysisModelService modelService;

        /// <summary>
        /// Keyed by an analysis parent type; the set lists the analysis types whose instances
        /// ObjectsForTypeCallBack gathers when a job asks for that key.
        /// </summary>
        private readonly IDictionary<Type, ISet<Type>> oneSenTyManyAdmMapping =
            new Dictionary<Type, ISet<Type>>();

        #endregion

        #region Constructor

        public SenImport([NotNull] IObjectMapper mapper,
                         [NotNull] IDependsOnAttributeHelper dependsOnAttributeHelper,
                         [NotNull] ISenInternalNodesHelper internalNodesHelper,
                         [NotNull] ICorrespondingTypeService corresponding,
                         [NotNull] IAnalysisModelLocalCoordinateSystemTransformationService lcsTransformationService,
                         [NotNull] IAnalysisModelService modelService)
            : base(mapper, dependsOnAttributeHelper)
        {
            this.modelService = Guard.IsNotNull(modelService, nameof(modelService));
            this.corresponding = Guard.IsNotNull(corresponding, nameof(corresponding));
            this.internalNodesHelper = Guard.IsNotNull(internalNodesHelper, nameof(internalNodesHelper));
            this.lcsTransformationService = Guard.IsNotNull(lcsTransformationService, nameof(lcsTransformationService));

            // These are indexer assignments, so if two classes shared an AdmParentType, the later
            // line would replace the earlier set.
            this.oneSenTyManyAdmMapping[SenStructuralCurveActionMomentOnSlabEdge.AdmParentType] =
                SenStructuralCurveActionMomentOnSlabEdge.AdmTypes;
            this.oneSenTyManyAdmMapping[SenStructuralCurveActionOnSlabEdge.AdmParentType] =
                SenStructuralCurveActionOnSlabEdge.AdmTypes;
        }

        #endregion

        #region ISenImport Members

        [NotNull]
        public SenModel Import([NotNull] AnalysisModel coreModel)
        {
            // Runs before the coordinate system is read, adding a ModelInformation named
            // "SenImport" with a new Guid when the model has none.
            CheckModelInformation(coreModel);

            // Captured before Transform converts coreModel to Global, and written onto the output
            // model at the end.
            var originalCoordinateSystem = coreModel?.ModelInformation?.LocalCoordinateSystem;

            this.lcsTransformationService.Transform(coreModel, LocalCoordinateSystem.Global);
            this.modelService.ValidateModel(coreModel);
            coreModel.EnforceModelValidity();
            // Cleared after validation and before any mapping, so subsoils and converted objects
            // share one fresh dictionary.
            Mapper.ClearReferencesMap();

            var subsoils = Mapper.Map<SenSubsoil[]>(coreModel.StructuralAnalysisModel.SubSoils.ToArray());

            var senModel = ConvertModel(coreModel);

            // A new model is filled instead of returning senModel, so only the objects added below
            // reach the caller.
            var toSenModel = new SenModel();
            toSenModel.Add(subsoils.Select(x => x as ISenObject).ToArray());
            // Null objects, and rigid-member connections that fail their own IsValidForImport
            // check, are dropped.
            toSenModel.Add(senModel.AllObjects.Where(IsValidForImport).ToArray());

            // Internal nodes are derived from the unfiltered converted model, not from toSenModel.
            var internalNodes = this.internalNodesHelper.CreateInternalNodesForImport(senModel);

            if (internalNodes != null && internalNodes.Any())
            {
                toSenModel.Add(internalNodes.ToArray());
            }

            // When toSenModel has no ModelInformation, the original coordinate system is not
            // recorded.
            if (toSenModel.ModelInformation != null)
            {
                toSenModel.ModelInformation.OriginalLocalCoordinateSystem = originalCoordinateSystem;
            }

            return toSenModel;
        }

        #endregion

        #region Private methods

        private void CheckModelInformation(AnalysisModel coreModel)
        {
            var modelInformation = coreModel.OfType<ModelInformation>();
            if (!modelInformation.Any())
            {
                this.modelService.AddItemToModel(coreModel, new ModelInformation(Guid.NewGuid(), "SenImport"), null);
            }
        }


        /// <summary>
        /// Anything that is not a SenRelConnectsRigidMember passes; rigid members defer to their
        /// own check.
        /// </summary>
        private static bool IsValidForImport(ISenObject senItem)
        {
            if (senItem == null)
            {
                return false;
            }

            var rigidMember = senItem as SenRelConnectsRigidMember;
            return rigidMember == null || rigidMember.IsValidForImport();
        }

        #endregion

        #region Overrides

        protected override IEnumerable<IAnalysisObject> ObjectsForTypeCallBack(AnalysisModel fromModel,
                                                                               Type analysisType)
        {
            if (this.oneSenTyManyAdmMapping.ContainsKey(analysisType))
            {
                // For example, a job whose type is
                // SenStructuralCurveActionOnSlabEdge.AdmParentType gets every item that is an
                // instance of any type in its AdmTypes, rather than of the parent type itself.
                return fromModel.Where(item => this.oneSenTyManyAdmMapping[analysisType]
                                                   .Any(type => type.IsInstanceOfType(item))).ToArray();
            }

            return fromModel.Where(analysisType.IsInstanceOfType).ToArray();
        }


        protected override void AddObjectCallBack(SenModel toModel, ISenObject data)
        {
            toModel.Add(data);
        }


        /// <summary>
        /// The target analysis type for each SEN job type comes from the corresponding-type
        /// service.
        /// </summary>
        protected override Type GetCorrespondingToType(Type senTypeForJob)
        {
            return this.corresponding.CorrespondingAdmTypeForSenType(senTypeForJob);
        }


        protected override bool IsSenTypeExcluded(Type typeForJob)
        {
            // SenStructuralGeneratedSurfaceAction is left out of import in addition to the base
            // exclusions.
            return base.IsSenTypeExcluded(typeForJob) || typeof(SenStructuralGeneratedSurfaceAction) == typeForJob;
        }

        #endregion
    }
}
