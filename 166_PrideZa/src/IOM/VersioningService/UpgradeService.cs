using System;
using System.Linq;
using PrideZa.Plugin;
using PrideZa.IOM.VersioningService.Configuration;
using PrideZa.IRModel;

namespace PrideZa.IOM.VersioningService.Upgrade
{
	/// <summary>
	/// Takes a model of an older version to the current version.
	/// </summary>
	public interface IUpgradeService
	{
		void LoadModel(SModel model);

		void Upgrade();
	}

	public class UpgradeService : IUpgradeService
	{
		private readonly IPluginLogger logger;
		private readonly ConfigurationStepService configuration;
		private SModel model;

		public UpgradeService(IPluginLogger logger, ConfigurationStepService configuration)
		{
			this.logger = logger;
			this.configuration = configuration;
		}

		public void LoadModel(SModel model)
		{
			this.model = model;
		}

		/// <summary>
		/// Applies every step from the model's version on; a model of the current or a later
		/// version is left as it is.
		/// </summary>
		public void Upgrade()
		{
			var version = configuration.GetVersion(model);
			if (version >= configuration.CurrentVersion)
			{
				logger.LogInformation($"Model version {version} needs no upgrade");
				return;
			}

			foreach (var step in configuration.Steps.Where(s => s.From >= version))
			{
				logger.LogInformation($"Upgrade step {step.From} -> {step.To}");
				foreach (var change in step.Changes)
				{
					configuration.Apply(model, change, false);
				}
			}

			configuration.SetVersion(model, configuration.CurrentVersion);
		}

		public Version GetCurrentVersion()
		{
			return configuration.CurrentVersion;
		}
	}
}
