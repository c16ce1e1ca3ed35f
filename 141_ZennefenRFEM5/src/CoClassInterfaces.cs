using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    /// <summary>
    /// Coclass interface of <see cref="ApplicationClass"/> (the application object of the program).
    /// </summary>
    [ComImport, Guid("A0F0224A-34DE-44E2-8F0D-F078BD89665F"), CoClass(typeof(ApplicationClass))]
    public interface Application : IApplication
    {
    }

    /// <summary>
    /// Coclass interface of <see cref="Application2DClass"/> (the application object of the 2D program).
    /// </summary>
    [ComImport, Guid("A0F0224A-34DE-44E2-8F0D-F078BD89665F"), CoClass(typeof(Application2DClass))]
    public interface Application2D : IApplication
    {
    }

    /// <summary>
    /// Coclass interface of <see cref="ModelClass"/> (a model of the program).
    /// </summary>
    [ComImport, Guid("71A4A82B-B939-4E6F-AF26-A9FD8FA5195C"), CoClass(typeof(ModelClass))]
    public interface Model : IModel
    {
    }

    /// <summary>
    /// Coclass interface of <see cref="Model2DClass"/> (a model of the 2D program).
    /// </summary>
    [ComImport, Guid("71A4A82B-B939-4E6F-AF26-A9FD8FA5195C"), CoClass(typeof(Model2DClass))]
    public interface Model2D : IModel
    {
    }

    /// <summary>
    /// Event definition for the <see cref="INotify"/> interface: the handlers that
    /// <see cref="INotify_EventProvider"/> connects to the model's connection point.
    /// </summary>
    public interface INotify_Event
    {
        void add_CalculationStatus(INotify_CalculationStatusEventHandler value);
        void remove_CalculationStatus(INotify_CalculationStatusEventHandler value);
        void add_CalculationFinished(INotify_CalculationFinishedEventHandler value);
        void remove_CalculationFinished(INotify_CalculationFinishedEventHandler value);
        void add_Question(INotify_QuestionEventHandler value);
        void remove_Question(INotify_QuestionEventHandler value);
    }

    /// <summary>
    /// A dimension of any kind (GetDimension of the guide objects); the kinds have their own
    /// interfaces (ILinearDimension, IArcLengthDimension ...). No caller reads it further.
    /// </summary>
    public interface IDimension
    {
    }
}
