// Stand-in for the analysis-model link to the outside desktop program "Tortetra Engineer"
// (its ADM-to-ADM SignalR client and the model-exchange extension the program runs). The program
// cannot be had here: this client keeps the analysis model in this process, adds and replaces
// objects in it as the program would, and answers that no program is connected to everything
// that needs the program itself (sending and reading the model, results, calculations, ids).
using System;
using System.Collections.Generic;
using System.Linq;
using CSInfrastructure.FluentValidation;
using DraneNia.AdmToAdm.AdmSignalR.Contracts;
using DraneNia.AdmToAdm.AdmSignalR.Models.ModelModification;
using DraneNia.Kernel.ModelExchangerExtension.Contracts.AnalysisModelModifications;
using DraneNia.Kernel.ModelExchangerExtension.Integration.Services;
using DraneNia.Kernel.ModelExchangerExtension.Models.AnalysisModelModifications;
using DraneNia.Kernel.ModelExchangerExtension.Models.Exchange;
using ModelExchanger.AnalysisDataModel;
using ModelExchanger.AnalysisDataModel.Contracts;
using ModelExchanger.AnalysisDataModel.Models;
using ModelExchanger.AnalysisDataModel.Services;
using Results64Bind;

namespace DraneNia.Kernel.ModelExchangerExtension.Models.Exchange
{
    public enum AdmChangeStatus
    {
        Success,
        AddedSuccessfully,
        PartiallyAdded,
        Failed,
        NotConnected
    }
}

namespace DraneNia.AdmToAdm.AdmSignalR.Models.ModelModification
{
    /// <summary>What became of the objects of one add.</summary>
    public sealed class PartialAddResult
    {
        public PartialAddResult(AdmChangeStatus status, string errors)
        {
            this.Status = status;
            this.Errors = errors;
        }

        public AdmChangeStatus Status { get; }

        /// <summary>Why objects were refused, one line each; empty when none was.</summary>
        public string Errors { get; }
    }
}

namespace DraneNia.Kernel.ModelExchangerExtension.Models.AnalysisModelModifications
{
    public sealed class ResultOfPartialAddToAnalysisModel
    {
        public ResultOfPartialAddToAnalysisModel(PartialAddResult partialAddResult)
        {
            this.PartialAddResult = partialAddResult;
        }

        public PartialAddResult PartialAddResult { get; }
    }
}

namespace DraneNia.Kernel.ModelExchangerExtension.Contracts.AnalysisModelModifications
{
    // The global namespace AnalysisModel (006, 145) hides this type at file level.
    using AnalysisModel = global::ModelExchanger.AnalysisDataModel.Models.AnalysisModel;

    /// <summary>Changes to the analysis model the program holds.</summary>
    public interface IAnalysisModelModifications
    {
        ResultOfPartialAddToAnalysisModel TryAddToModel(params IAnalysisObject[] items);

        bool TrySynchronizeModel(AnalysisModel model);
    }
}

namespace DraneNia.Kernel.ModelExchangerExtension.Integration.Services
{
    // The global namespace AnalysisModel (006, 145) hides this type at file level.
    using AnalysisModel = global::ModelExchanger.AnalysisDataModel.Models.AnalysisModel;

    /// <summary>
    /// Adds objects to an analysis model: an object whose id is taken, or that refers to an object
    /// not in the model, is refused; the others are added.
    /// </summary>
    public sealed class AnalysisModelModifications : IAnalysisModelModifications
    {
        private readonly IAnalysisModelService modelService;
        private readonly Func<AnalysisModel> getModel;
        private readonly Action<AnalysisModel> setModel;

        public AnalysisModelModifications(IAnalysisModelService modelService, Func<AnalysisModel> getModel, Action<AnalysisModel> setModel)
        {
            this.modelService = modelService;
            this.getModel = getModel;
            this.setModel = setModel;
        }

        public ResultOfPartialAddToAnalysisModel TryAddToModel(params IAnalysisObject[] items)
        {
            var model = this.getModel();
            var errors = new List<ValidationResult>();
            var added = 0;
            foreach (var item in items ?? Array.Empty<IAnalysisObject>())
            {
                // The item is checked in a copy of the model first, so that a refused item leaves
                // the model as it was.
                var trial = Copy(model);
                this.modelService.AddItemToModel(trial, item, errors);
                if (!trial.Contains(item))
                {
                    continue;
                }

                this.modelService.ValidateModel(trial);
                var itemErrors = trial.Errors.Where(error => ReferenceEquals(error.ValidatedObject, item)).ToArray();
                if (itemErrors.Length > 0)
                {
                    errors.AddRange(itemErrors);
                    continue;
                }

                this.modelService.AddItemToModel(model, item);
                added++;
            }

            var status = errors.Count == 0 ? AdmChangeStatus.AddedSuccessfully : added > 0 ? AdmChangeStatus.PartiallyAdded : AdmChangeStatus.Failed;
            return new ResultOfPartialAddToAnalysisModel(new PartialAddResult(status, string.Join(Environment.NewLine, errors.SelectMany(error => error.ValidationResults))));
        }

        public bool TrySynchronizeModel(AnalysisModel model)
        {
            if (model == null)
            {
                return false;
            }

            this.modelService.ValidateModel(model);
            if (!model.IsModelValid())
            {
                return false;
            }

            this.setModel(model);
            return true;
        }

        private AnalysisModel Copy(AnalysisModel model)
        {
            var copy = new AnalysisModel();
            foreach (var item in model)
            {
                this.modelService.AddItemToModel(copy, item);
            }

            return copy;
        }
    }
}

namespace DraneNia.AdmToAdm.AdmSignalR.Contracts
{
    /// <summary>The connection to the analysis program's model.</summary>
    public interface IAdmToAdmClient
    {
        IAnalysisModelModifications Modifications { get; }

        bool SendModel();

        bool ReceiveModel();

        CXEP_SimpleResultsAPI OpenResults();

        bool RunCalculation(string request, TimeSpan timeout);

        int FindDsId(Results64Enums.eDsElementType elementType, Guid id);
    }
}

namespace DraneNia.AdmToAdm.AdmSignalR.Integration
{
    // The global namespace AnalysisModel (006, 145) hides this type at file level.
    using AnalysisModel = global::ModelExchanger.AnalysisDataModel.Models.AnalysisModel;

    /// <summary>A client with no analysis program behind it; the model lives in this process.</summary>
    public sealed class AdmToAdmClient : IAdmToAdmClient, IHasAnalysisModel
    {
        public AdmToAdmClient()
        {
            this.Modifications = new AnalysisModelModifications(new AnalysisModelService(), () => this.AnalysisModel, model => this.AnalysisModel = model);
        }

        public AnalysisModel AnalysisModel { get; private set; } = new AnalysisModel();

        public IAnalysisModelModifications Modifications { get; }

        public bool SendModel() => false;

        public bool ReceiveModel() => false;

        public CXEP_SimpleResultsAPI OpenResults() => null;

        public bool RunCalculation(string request, TimeSpan timeout) => false;

        public int FindDsId(Results64Enums.eDsElementType elementType, Guid id) => -1;
    }
}
