/*
 * Declares an asynchronous section calculation entry point: Run takes a status, a calculator
 * provider, a section selection and a result storage, and returns a Task. ISectionSelection
 * supplies the selected check sections, one selected extreme and an extremes count.
 */
using GALVENO.ServiceTypes;
using System.Collections.Generic;
using System.Threading.Tasks;




namespace GALVENO.Services.Concrete
{
    public interface IConcSectionCalcService
    {
        Task Run(
            ServiceTypes.CalculationControl.ICalculationStatus status,
            ICalculatorProvider calculatorManager,
            ISectionSelection selectedSections,
            Results.Checks.IServicePointResultStorage projectResults);
    }

    public interface ISectionSelection
    {
        IList<ServicePoint.ISingleCheckSection> SelectedSections { get; }

        ServicePoint.ISingleCheckSection SelectedExtreme { get; }

        int ExtremesCount { get; }
    }
}
