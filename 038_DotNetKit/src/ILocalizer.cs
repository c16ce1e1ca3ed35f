/*
 * Loads translation files and translates string ids in the current or a given locale. Also sets,
 * lists and reports languages.
 */
using System.Collections.Generic;

namespace DotNetKit
{
	public interface ILocalizer
	{
		void AddTranslations(string translationFilepath);
		string TranslateString(string id);

		string TranslateString(string id, string localeCode);

		void SetLanguage(string language);
		List<TeklaLanguage> GetAllLanguages();
		TeklaLanguage GetCurrentLanguage();
	}
}
