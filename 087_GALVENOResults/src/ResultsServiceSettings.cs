/*
 * Groups the results settings, structural model, check storage and services that a results service
 * needs into one object with public getters and setters. It has no logic and sets no defaults, so
 * any property left unassigned keeps its type's default value.
 */
using GALVENO.DataModel;
using GALVENO.Services;
using GALVENO.Services.CheckResults;
using GALVENO.Services.Common;
using GALVENO.Services.Common.ServiceOne;
using GALVENO.Services.Common.SystemOne;
using GALVENO.ServiceTypes.CalculationControl;
using GALVENO.StructModel;
using GALVENO.StructModel.Loading;
using GALVENO.Results.ResultEvaluation;

namespace GALVENO.Results
{
    public class ResultsServiceSettings : IResultsServiceSettings  
    {
        public IResultsSettings ResultsSettings { get; set; }
        public IStructuralModel StructuralModel { get; set; }
        public ICheckResultStorage CheckResultStorage { get; set; }
        public ISystemLengthProvider SystemLengthProvider { get; set; }
        public CheckResultsSettings CheckResultsSettings { get; set; }
        public ServiceTypes.CalculationControl.ICalculationStatus CalculationStatus { get; set; }
        public IServiceInputParam ServiceInputParam { get; set; }
    }
}
