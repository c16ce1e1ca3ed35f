using GALVENO.Concrete.Results;

namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    /// <summary>Characteristics of a bar component (reinforcement or tendon).</summary>
    public interface ICharacteristicsBarComponent : ICharacteristicsComponentBase
    {
    }

    /// <summary>Characteristics of a reinforcement bar.</summary>
    public interface ICharacteristicsReinforcementComponent : ICharacteristicsBarComponent
    {
    }

    /// <summary>Characteristics of a tendon.</summary>
    public interface ICharacteristicsTendonComponent : ICharacteristicsBarComponent
    {
    }

    /// <summary>Characteristics of a duct.</summary>
    public interface ICharacteristicsDuctComponent : ICharacteristicsComponentBase
    {
    }

    /// <summary>Characteristics of a polygon (concrete) component.</summary>
    public interface ICharacteristicsModelPolygonComponent : ICharacteristicsComponentBase
    {
    }
}
