using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.Plugin;
using PrideZa.IRModel;

namespace PrideZa.IOM.VersioningService.Configuration
{
	/// <summary>
	/// One change of the open model's XML between two versions: a property of the items of one
	/// type that is named differently from one version on.
	/// </summary>
	public class RenamePropertyStep
	{
		public RenamePropertyStep(string typeName, string oldName, string newName)
		{
			TypeName = typeName;
			OldName = oldName;
			NewName = newName;
		}

		/// <summary>
		/// Element name of the items the change applies to (e.g. "Element1D").
		/// </summary>
		public string TypeName { get; }

		public string OldName { get; }

		public string NewName { get; }
	}

	/// <summary>
	/// The changes that take a model from one version to the next.
	/// </summary>
	public class ConfigurationStep
	{
		public ConfigurationStep(Version from, Version to, params RenamePropertyStep[] changes)
		{
			From = from;
			To = to;
			Changes = changes;
		}

		public Version From { get; }

		public Version To { get; }

		public IReadOnlyList<RenamePropertyStep> Changes { get; }
	}

	/// <summary>
	/// The version history of the open model's XML and the means to move a model along it.
	/// </summary>
	public class ConfigurationStepService
	{
		/// <summary>
		/// Version a model is taken to be of when its root has no Version attribute.
		/// </summary>
		public static readonly Version FirstVersion = new Version(1, 0);

		private const string VersionAttribute = "Version";

		private readonly IPluginLogger logger;

		public ConfigurationStepService(IPluginLogger logger)
		{
			this.logger = logger;
		}

		/// <summary>
		/// The steps in version order: 1.0 named the cross-sections of a 1D element by its start
		/// and end; 1.1 named the kind of a 1D member Type.
		/// </summary>
		public IReadOnlyList<ConfigurationStep> Steps { get; } = new[]
		{
			new ConfigurationStep(new Version(1, 0), new Version(1, 1),
				new RenamePropertyStep("Element1D", "StartCrossSection", "CrossSectionBegin"),
				new RenamePropertyStep("Element1D", "EndCrossSection", "CrossSectionEnd")),
			new ConfigurationStep(new Version(1, 1), new Version(2, 0),
				new RenamePropertyStep("Member1D", "Type", "Member1DType")),
		};

		public Version CurrentVersion => Steps.Last().To;

		public Version GetVersion(SModel model)
		{
			return string.IsNullOrEmpty(model.Version) ? FirstVersion : Version.Parse(model.Version);
		}

		/// <summary>
		/// Renames, in every item of the change's type, the property named from to the name to.
		/// </summary>
		public void Apply(SModel model, RenamePropertyStep change, bool downgrade)
		{
			string from = downgrade ? change.NewName : change.OldName;
			string to = downgrade ? change.OldName : change.NewName;
			int count = Rename(model.RootName, model.RootItem, change.TypeName, from, to);
			logger.LogDebug($"{change.TypeName}: {from} -> {to} in {count} items");
		}

		/// <summary>
		/// Sets the model's version and its root's Version attribute.
		/// </summary>
		public void SetVersion(SModel model, Version version)
		{
			model.Version = version.ToString(2);
			if (model.RootItem is SObject root)
			{
				int index = root.Properties.FindIndex(p => p.Key == VersionAttribute && p.Value is SAttribute);
				var attribute = new KeyValuePair<string, ISIntermediate>(VersionAttribute, new SAttribute(string.Empty, VersionAttribute, string.Empty, model.Version));
				if (index < 0)
				{
					root.Properties.Insert(0, attribute);
				}
				else
				{
					root.Properties[index] = attribute;
				}
			}
		}

		private static int Rename(string name, ISIntermediate item, string typeName, string from, string to)
		{
			if (!(item is SObject obj))
			{
				return 0;
			}

			int count = 0;
			for (int i = 0; i < obj.Properties.Count; i++)
			{
				var property = obj.Properties[i];
				if (name == typeName && property.Key == from && !(property.Value is SAttribute))
				{
					obj.Properties[i] = new KeyValuePair<string, ISIntermediate>(to, property.Value);
					count++;
				}
				else
				{
					count += Rename(property.Key, property.Value, typeName, from, to);
				}
			}

			return count;
		}
	}
}
