using System;
using System.Linq;
using PrideZa.Plugin;
using PrideZa.IOM.VersioningService.Configuration;
using PrideZa.IRModel;

namespace PrideZa.IOM.VersioningService.Downgrade
{
	/// <summary>
	/// Takes a model back to an older version, for programs that read only that version.
	/// </summary>
	public interface IDowngradeService
	{
		void LoadModel(SModel model);

		void Downgrade(Version version);
	}

	public class DowngradeService : IDowngradeService
	{
		private readonly IPluginLogger logger;
		private readonly ConfigurationStepService configuration;
		private SModel model;

		public DowngradeService(IPluginLogger logger, ConfigurationStepService configuration)
		{
			this.logger = logger;
			this.configuration = configuration;
		}

		public void LoadModel(SModel model)
		{
			this.model = model;
		}

		/// <summary>
		/// Undoes, newest first, every step between the requested version and the model's version.
		/// A version that is no step's start is refused.
		/// </summary>
		public void Downgrade(Version version)
		{
			var target = new Version(version.Major, version.Minor);
			if (target != ConfigurationStepService.FirstVersion && !configuration.Steps.Any(s => s.To == target))
			{
				throw new ArgumentException($"Unknown open model version {version}", nameof(version));
			}

			var current = configuration.GetVersion(model);
			if (target >= current)
			{
				logger.LogInformation($"Model version {current} needs no downgrade to {target}");
				return;
			}

			foreach (var step in configuration.Steps.Where(s => s.From >= target && s.To <= current).Reverse())
			{
				logger.LogInformation($"Downgrade step {step.To} -> {step.From}");
				foreach (var change in step.Changes)
				{
					configuration.Apply(model, change, true);
				}
			}

			configuration.SetVersion(model, target);
		}
	}
}
