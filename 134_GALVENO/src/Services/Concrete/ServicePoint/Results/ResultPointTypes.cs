using System;

namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    /// <summary>
    /// The combinations a check had no input for (flags, several at once); None when all were
    /// given. NullAll marks that none was given at all.
    /// </summary>
    [Flags]
    public enum NotInputCombination
    {
        None = 0,
        No = None,
        False = None,
        Fundamental = 1,
        QuasiPermanent = 2,
        Characteristic = 4,
        Frequent = 8,
        ULS = 16,
        CharacteristicGroup = 32,
        FrequentGroup = 64,
        PermanentGroup = 128,
        LongTermAEdEd = 256,
        LongTermAEdEdPrestressing = 512,
        Auto = 1024,
        NullAll = 2048,
        Null = None,
        ULSall = Fundamental | ULS
    }

    /// <summary>
    /// A point of a section a check result is given in.
    /// </summary>
    public interface IResultCheckPoint
    {
    }

    /// <summary>
    /// Fatigue check point of concrete under compression.
    /// </summary>
    public interface IConcreteFatiguePoint : IResultCheckPoint
    {
    }

    /// <summary>
    /// Fatigue check point of reinforcement (damage equivalent stress range).
    /// </summary>
    public interface IReinforcementFatiguePoint : IResultCheckPoint
    {
    }
}
