/*
 * Bundles read-only WPF IValueConverter instances, one per physical quantity such as force,
 * length, stress or temperature. Each converter offers Convert and ConvertBack, so callers pick
 * the property that matches the quantity being shown. Members have getters only, so consumers
 * cannot swap converters through this interface.
 */
using System.Windows.Data;

namespace PrideZa.ConnectionBasicTypes
{
    public interface IUnitConverterWrapper
    {
        IValueConverter AngleConverter { get; }
        IValueConverter AreaConverter { get; }
        IValueConverter CoeffConverter { get; }
        IValueConverter ForceConverter { get; }
        IValueConverter CheckValueConverter { get; }
        IValueConverter ThicknessConverter { get; }
        IValueConverter LengthConverter { get; }
        IValueConverter StressConverter { get; }
        IValueConverter ConverterLLL { get; }
        IValueConverter ConverterLLLL { get; }
        IValueConverter BendMomentConverter { get; }
        IValueConverter F_LConverter { get; }
        IValueConverter TemperatureConverter { get; }
        IValueConverter GeometryLengthConverter { get; }
        IValueConverter MassToVolumeConverter { get; }
        IValueConverter ShortTimeConverter { get; }
    }
}
