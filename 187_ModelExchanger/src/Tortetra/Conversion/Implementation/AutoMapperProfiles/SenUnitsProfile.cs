using AutoMapper;
using ModelExchanger.AnalysisDataModel.Units;
using UnitsNet;

namespace Tortetra.Conversion.Implementation.AutoMapperProfiles
{
    /// <summary>
    /// The outside program keeps plain numbers in SI units (<see cref="AnalysisUnits"/>); the
    /// analysis model keeps quantities. These maps turn one into the other wherever a member of the
    /// same name has a number on one side and a quantity on the other.
    /// </summary>
    public class SenUnitsProfile : Profile
    {
        public SenUnitsProfile()
        {
            CreateMap<Length, double>().ConvertUsing(value => value.As(AnalysisUnits.Length));
            CreateMap<double, Length>().ConvertUsing(value => Length.From(value, AnalysisUnits.Length));
            CreateMap<Force, double>().ConvertUsing(value => value.As(AnalysisUnits.Force));
            CreateMap<double, Force>().ConvertUsing(value => Force.From(value, AnalysisUnits.Force));
            CreateMap<ForcePerLength, double>().ConvertUsing(value => value.As(AnalysisUnits.ForcePerLength));
            CreateMap<double, ForcePerLength>().ConvertUsing(value => ForcePerLength.From(value, AnalysisUnits.ForcePerLength));
            CreateMap<Pressure, double>().ConvertUsing(value => value.As(AnalysisUnits.Pressure));
            CreateMap<double, Pressure>().ConvertUsing(value => Pressure.From(value, AnalysisUnits.Pressure));
            CreateMap<Torque, double>().ConvertUsing(value => value.As(AnalysisUnits.Torque));
            CreateMap<double, Torque>().ConvertUsing(value => Torque.From(value, AnalysisUnits.Torque));
            CreateMap<TorquePerLength, double>().ConvertUsing(value => value.As(AnalysisUnits.TorquePerLength));
            CreateMap<double, TorquePerLength>().ConvertUsing(value => TorquePerLength.From(value, AnalysisUnits.TorquePerLength));
            CreateMap<Temperature, double>().ConvertUsing(value => value.As(AnalysisUnits.Temperature));
            CreateMap<double, Temperature>().ConvertUsing(value => Temperature.From(value, AnalysisUnits.Temperature));
        }
    }
}
