/*
 * Serializable settings holding six limit values, N_limit through Mz_limit, with a display name
 * that defaults to RegistrationName. GetDefaultLoadExtremeSettings builds a fresh instance with
 * preset limits and neither reads nor changes the instance it is called on.
 */
using GALVENO.Units;
using System;
using System.Xml.Serialization;

namespace GALVENO.ApplicationSettings.LoadExtremes
{
    [Serializable]
    public class LoadExtremesSettings : ILoadExtremesSetings
    {
        public static string RegistrationName = "LoadExtremesSettings";

        /// <inheritdoc />
        public string DisplayName { get; set; } = RegistrationName;

        /// <inheritdoc />
        public double N_limit { get; set; }

        /// <inheritdoc />
        public double Vy_limit { get; set; }

        /// <inheritdoc />
        public double Vz_limit { get; set; }

        /// <inheritdoc />
        public double Mx_limit { get; set; }

        /// <inheritdoc />
        public double My_limit { get; set; }

        /// <inheritdoc />
        public double Mz_limit { get; set; }

        /// <inheritdoc />
        public EUnitSystem UnitSystem { get; set; }

        public SettingsType GetSettingsType()
        {
            return SettingsType.LoadExtremes;
        }
        
        public override string ToString()
        {
            return RegistrationName;
        }

        /// <summary>
        /// Sets N_limit, Vy_limit and Vz_limit to 100 and Mx_limit, My_limit and Mz_limit to 50.
        /// DisplayName gets RegistrationName from its initializer, and UnitSystem stays at its enum
        /// default.
        /// </summary>
        public ILoadExtremesSetings GetDefaultLoadExtremeSettings()
        {
            return new LoadExtremesSettings
            {
                N_limit = 100,
                Vy_limit = 100,
                Vz_limit = 100,
                Mx_limit = 50,
                My_limit = 50,
                Mz_limit = 50,
            };
        }
    }
}
