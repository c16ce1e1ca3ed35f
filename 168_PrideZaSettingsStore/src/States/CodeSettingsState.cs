/*
 * Settings-store state holding one code settings object, with a localized display name and a tag
 * taken from that object's runtime type.
 */
using GALVENO.ApplicationSettings.Code;
using System.Runtime;

namespace PrideZa.SettingsStore.States
{
    public class CodeSettingsState : ISettingsState
    {
        public CodeSettingsState()
        {
        }

        public CodeSettingsState(ICodeSettings codeSettings)
        {
            CodeSettings = codeSettings;
        }

        public CodeSettingsState(CodeSettingsState source)
        {
            CodeSettings = source.CodeSettings;
        }

        public ICodeSettings CodeSettings { get; set; }
        public string GetDisplayName()
        {
            return Properties.Resource.Code;
        }

        public string GetSettingsTag()
        {
            // The tag is the runtime class name of CodeSettings, so CodeSettings must be set;
            // after the parameterless constructor it is null and GetType would throw.
            return CodeSettings.GetType().Name;
        }
    }
}
