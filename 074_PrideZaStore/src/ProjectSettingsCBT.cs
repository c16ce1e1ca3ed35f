/*
 * Holds project settings that can be serialized with data contracts. Default builds a new instance
 * for a country and material type with empty texts, an undefined national annex and both analysis
 * flags off. It also sets a working time of 50, a humidity of 0.65 and a code edition chosen by
 * country.
 */
using System.Runtime.Serialization;

using GALVENO;

using PrideZa.Store.Presentation;

using SyneLin.WsLibCssService;
using GALVENO.Services.Setup;

namespace PrideZa.Store
{
    [DataContract]
    public class ProjectSettingsCBT : IProjectSettingsCBT
    {
        [DataMember]
        public CountryCode CountryCode { get; set; }

        [DataMember]
        public MaterialType ProjectType { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string ProjectPath { get; set; }

        [DataMember]
        public NationalAnnexCode NationalAnnex { get; set; }

        [DataMember]
        public CodeEditionData CodeEditionData { get; set; }

        [DataMember]
        public bool EnableFatigue { get; set; }

        [DataMember]
        public bool EnableFireResistance { get; set; }

        /// <summary>
        /// The DataMember attributes give no explicit names, so the serialized member names follow
        /// the property names.
        /// </summary>
        [DataMember]
        public int DesignWorkingTime { get; set; }

        [DataMember]
        public double RelativeHumidity { get; set; }

        public static ProjectSettingsCBT Default(CountryCode countryCode, MaterialType projectType)
        {
            // Each call returns a new settings object. CodeEditionData comes from
            // CreateCodeEditionDataDefault with the same country code.
            return new ProjectSettingsCBT()
            {
                CountryCode       = countryCode,
                ProjectType = projectType,

                Name              = string.Empty,
                Description       = string.Empty,
                ProjectPath       = string.Empty,

                NationalAnnex     = NationalAnnexCode.Undefined,
                CodeEditionData   = ProjectSettingsCBT.CreateCodeEditionDataDefault(countryCode),
                EnableFatigue     = false,
                EnableFireResistance = false,

                DesignWorkingTime = 50,
                RelativeHumidity  = 0.65,
            };
        }

        /// <summary>
        /// Only AmericanFormat and Canadian get a default code edition. Every other country returns
        /// null, so for those countries CodeEditionData of a Default instance is null.
        /// </summary>
        public static CodeEditionData CreateCodeEditionDataDefault(CountryCode designCode)
        {
            switch (designCode)
            {
                case CountryCode.AmericanFormat:
                    return CodeEditionDataAmerica.Default;

                case CountryCode.Canadian:
                    return CodeEditionDataCanada.Default;

                default:
                    return null;
            }
        }
    }
}
