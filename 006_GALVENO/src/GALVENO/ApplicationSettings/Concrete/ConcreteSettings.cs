/*
 * Serializable bag of concrete design coefficients, with a unit system and a display name, that
 * reports itself as the Concrete settings kind. It has no logic beyond the constructor, which
 * gives StrutAngle its only non-zero start value.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using GALVENO.Units;

namespace GALVENO.ApplicationSettings.Concrete
{
    [Serializable]
    public class ConcreteSettings : IConcreteSettings
    {
        public ConcreteSettings()
        {
            // Every other numeric coefficient keeps 0 until a caller or a deserializer assigns it,
            // so StrutAngle alone starts at 0.785398.
            this.StrutAngle = 0.785398;
        }

        public double GammaCPersistentTransient { get; set; }

        public double GammaCAccidental { get; set; }

        public double GammaSPersistentTransient { get; set; }

        public double GammaSPPersistentTransient { get; set; }

        public double GammaSAccidental { get; set; }

        public double AlphaCc { get; set; }

        public double AlphaCt { get; set; }

        public double StrutAngle { get; set; }

        public double K1 { get; set; }

        public double K2 { get; set; }

        public double K3 { get; set; }

        public EUnitSystem UnitSystem { get; set; }
        public string DisplayName { get; set; }

        public SettingsType GetSettingsType()
        {
            return SettingsType.Concrete;
        }

        public override string ToString()
        {
            return "Concrete";
        }
    }
}
