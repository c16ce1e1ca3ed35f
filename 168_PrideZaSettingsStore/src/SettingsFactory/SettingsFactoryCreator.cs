/*
 * Picks the settings factory for the code type fixed at construction. Each listed code type has
 * its own factory class, and every CreateSettingsFactory call returns a fresh instance. Any code
 * type without its own case falls back to SettingsFactoryECEN.
 */
using static SyneLin.WsLibCssService.CodeType;

namespace PrideZa.SettingsStore.SettingsFactory
{
	public class SettingsFactoryCreator : ISettingsFactoryCreator
	{
		private SyneLin.WsLibCssService.CodeType codeType;

		public SettingsFactoryCreator(SyneLin.WsLibCssService.CodeType codeType)
		{
			this.codeType = codeType;
		}

		public ISettingsFactory CreateSettingsFactory()
		{
			switch (codeType)
			{
				case AISC:
					return new SettingsFactoryAISC();
				case CISC:
					return new SettingsFactoryCISC();
				case AUS:
					return new SettingsFactoryAUS();
				case SNIP:
					return new SettingsFactorySNIP();
				case CHN:
					return new SettingsFactoryCHN();
				case IS:
					return new SettingsFactoryIS();
				case HKG:
					return new SettingsFactoryHKG();
				default:
					return new SettingsFactoryECEN();
			}
		}
	}
}
