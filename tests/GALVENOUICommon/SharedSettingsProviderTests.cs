using System;
using System.Configuration;
using System.IO;
using System.Linq;
using SyneLin.Common;
using Xunit;

namespace Tests.GALVENOUICommon
{
	/// <summary>The settings provider that keeps the programs' user settings in their own files.</summary>
	public class SharedSettingsProviderTests
	{
		private static SettingsPropertyValue Value(string name, bool roaming, object serialized)
		{
			var property = new SettingsProperty(name)
			{
				PropertyType = typeof(string),
				SerializeAs = SettingsSerializeAs.String,
			};
			if (roaming)
			{
				property.Attributes.Add(typeof(SettingsManageabilityAttribute), new SettingsManageabilityAttribute(SettingsManageability.Roaming));
			}

			return new SettingsPropertyValue(property) { SerializedValue = serialized };
		}

		[Fact]
		public void AnEmptyRoamingSettingDoesNotStopTheOthersBeingSaved()
		{
			// The provider keeps its files under the user's application data; point that at a
			// temporary folder.
			string home = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			string[] names = { "XDG_DATA_HOME", "XDG_CONFIG_HOME", "LOCALAPPDATA", "APPDATA" };
			string[] old = names.Select(Environment.GetEnvironmentVariable).ToArray();
			foreach (string name in names)
			{
				Environment.SetEnvironmentVariable(name, home);
			}

			var provider = new SharedSettingsProvider();
			var context = new SettingsContext { ["GroupName"] = "LastFolders" };
			try
			{
				var values = new SettingsPropertyValueCollection
				{
					Value("LastExportFolder", true, null),
					Value("LastProjectFolder", false, "C:\\Projects"),
				};
				provider.SetPropertyValues(context, values);

				string saved = File.ReadAllText(Directory.GetFiles(home, "user.config", SearchOption.AllDirectories).Single());
				Assert.Contains("<LastProjectFolder>C:\\Projects</LastProjectFolder>", saved);
			}
			finally
			{
				// Drops the cached documents (and the test's section) before the folders change back.
				provider.Reset(context);
				for (int i = 0; i < names.Length; i++)
				{
					Environment.SetEnvironmentVariable(names[i], old[i]);
				}
			}
		}
	}
}
