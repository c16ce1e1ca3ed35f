using SyneLin;
using SyneLin.WsLibCssService;
using GALVENO.ApplicationSettings;
using System.IO;

namespace PrideZa.SettingsStore.Services;

public class SettingsTemplateInstaller : ISettingsTemplateInstaller
{
    /// <summary>
    /// Creates directory structure with directory for each code and setting type in default location.
    /// </summary>
    /// <param name="templateDir"></param>
    public void CreateSettingsTemplateDirectories(string templateDir)
    {
        // Creates one folder per settings type per code under local app data. S235 and DNVS get no
        // folders, and neither does the Code settings type.
        foreach (CodeType codeType in System.Enum.GetValues(typeof(CodeType)))
        {
            switch (codeType)
            {
                case CodeType.S235:
                case CodeType.DNVS:
                    continue;
                default:
                    break;
            }

            foreach (SettingsType settingsType in System.Enum.GetValues(typeof(SettingsType)))
            {
                if (settingsType == SettingsType.Code)
                {
                    continue;
                }

                CreateSettingsDirectory(templateDir, codeType, settingsType);
            }
        }
    }

    private void CreateSettingsDirectory(string templateDir, CodeType codeType, SettingsType settingsType)
    {
        // Createing directory in LocalApplicationData directory by default does not need to be created on a NetworkDrive.
        var localAppDataFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);

        // Directory.CreateDirectory succeeds if the folder already exists, so this can be rerun
        // safely. The path layout is settings type first, then code.
        Directory.CreateDirectory($"{localAppDataFolder}\\SYNELIN\\{templateDir}\\{settingsType}\\{codeType}");
    }
}
