/*
 * Settings that IProjectService.Create takes for a new project: code country, edition and national
 * annex, material type, name, description and path, fatigue and fire options, working time and
 * relative humidity.
 */
using GALVENO;
using GALVENO.Services.Setup;
using SyneLin.WsLibCssService;

namespace PrideZa.Store
{
    public interface IProjectSettingsCBT
    {
        CountryCode CountryCode { get; set; }

        CodeEditionData CodeEditionData { get; set; }

        MaterialType ProjectType { get; set; }

        string Name { get; set; }

        string Description { get; set; }

        string ProjectPath { get; set; }

        NationalAnnexCode NationalAnnex { get; set; }

        bool EnableFatigue { get; set; }

        bool EnableFireResistance { get; set; }

        int DesignWorkingTime { get; set; }

        double RelativeHumidity { get; set; }
    }
}
