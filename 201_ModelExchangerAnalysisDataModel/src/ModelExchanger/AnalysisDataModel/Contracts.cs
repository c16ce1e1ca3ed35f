using System.Collections.Generic;
using CSInfrastructure.FluentValidation;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Models;

namespace ModelExchanger.AnalysisDataModel.Contracts
{
    // The global namespace AnalysisModel (006, 145) hides this type at file level.
    using AnalysisModel = global::ModelExchanger.AnalysisDataModel.Models.AnalysisModel;

    public interface IAnalysisModelService
    {
        /// <summary>
        /// Adds the object to the model. An object whose id is already in the model is refused: the
        /// refusal goes to <paramref name="errors"/> when given, else it is thrown.
        /// </summary>
        void AddItemToModel(AnalysisModel model, IAnalysisObject item, ICollection<ValidationResult> errors = null);

        /// <summary>Checks the whole model and stores what it found in <see cref="AnalysisModel.Errors"/>.</summary>
        void ValidateModel(AnalysisModel model);
    }

    public interface IAnalysisModelLocalCoordinateSystemTransformationService
    {
        /// <summary>Moves all coordinates of the model into the given coordinate system.</summary>
        void Transform(AnalysisModel model, LocalCoordinateSystem target);
    }

    public interface IAreaCalculationService
    {
        void CalculateAreas(AnalysisModel model, CalculationControl control);
    }

    public interface ILengthCalculationService
    {
        void CalculateLengths(AnalysisModel model, CalculationControl control);
    }
}
