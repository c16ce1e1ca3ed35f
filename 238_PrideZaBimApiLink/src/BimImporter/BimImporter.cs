using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.BimApi;
using PrideZa.BimApiLink;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.BimApiLink.Importers;
using PrideZa.BimApiLink.Plugin;
using PrideZa.BimApiLink.Results;
using PrideZa.Plugin;
using SyneLin.OpenModel;

namespace PrideZa.BimImporter
{
	/// <summary>
	/// Imports the other program's model into an open model: the items named by the model's
	/// selection are made through the registered importers, written with every item they point
	/// at, and given their ids from the project.
	/// </summary>
	public interface IBimImporter
	{
		/// <summary>
		/// The connections selected (analysis program: each selected node with the members meeting
		/// there; CAD program: each connection picked).
		/// </summary>
		ModelBIM ImportConnections(CountryCode countryCode);

		/// <summary>
		/// The one connection selected (CAD program), else as ImportConnections.
		/// </summary>
		ModelBIM ImportSingleConnection(CountryCode countryCode);

		/// <summary>
		/// Every member of the model (and, in a CAD program, every connection).
		/// </summary>
		ModelBIM ImportWholeModel(CountryCode countryCode);

		/// <summary>
		/// The members selected, without connections.
		/// </summary>
		ModelBIM ImportMembers(CountryCode countryCode);

		/// <summary>
		/// The groups of items given by their project ids, one model a group.
		/// </summary>
		List<ModelBIM> ImportSelected(List<BIMItemsGroup> groups, CountryCode countryCode);
	}

	public class BimImporter : IBimImporter
	{
		private readonly IIdeaCompatibleModel model;
		private readonly IProject project;
		private readonly IBimApiImporter bimApiImporter;
		private readonly ResultsImportersConfiguration resultsImporters;
		private readonly IPluginLogger logger;

		public BimImporter(IIdeaCompatibleModel model, IProject project, IBimApiImporter bimApiImporter, ResultsImportersConfiguration resultsImporters, IPluginLogger logger)
		{
			this.model = model ?? throw new ArgumentNullException(nameof(model));
			this.project = project ?? throw new ArgumentNullException(nameof(project));
			this.bimApiImporter = bimApiImporter ?? throw new ArgumentNullException(nameof(bimApiImporter));
			this.resultsImporters = resultsImporters ?? new ResultsImportersConfiguration();
			this.logger = logger;
		}

		public ModelBIM ImportConnections(CountryCode countryCode)
		{
			return Import(countryCode, RequestedItemsType.Connections, writer =>
			{
				switch (model)
				{
					case IFeaModel fea:
						WriteFeaSelection(writer, fea.GetUserSelection(), true);
						break;
					case ICadModel cad:
						foreach (CadUserSelection selection in cad.GetUserSelections() ?? Enumerable.Empty<CadUserSelection>())
						{
							WriteCadSelection(writer, selection);
						}
						break;
				}
			});
		}

		public ModelBIM ImportSingleConnection(CountryCode countryCode)
		{
			if (!(model is ICadModel cad))
			{
				return ImportConnections(countryCode);
			}
			return Import(countryCode, RequestedItemsType.SingleConnection, writer =>
			{
				CadUserSelection selection = cad.GetUserSelection();
				if (selection != null)
				{
					WriteCadSelection(writer, selection);
				}
			});
		}

		public ModelBIM ImportWholeModel(CountryCode countryCode)
		{
			return Import(countryCode, RequestedItemsType.WholeModel, writer =>
			{
				foreach (Identifier<IIdeaMember1D> member in model.GetAllMembers() ?? Enumerable.Empty<Identifier<IIdeaMember1D>>())
				{
					writer.AddMember(member);
				}
				if (model is ICadModel cad)
				{
					foreach (CadUserSelection selection in cad.GetSelectionOfWholeModel() ?? Enumerable.Empty<CadUserSelection>())
					{
						WriteCadSelection(writer, selection);
					}
				}
			});
		}

		public ModelBIM ImportMembers(CountryCode countryCode)
		{
			return Import(countryCode, RequestedItemsType.Members, writer =>
			{
				if (model is IFeaModel fea)
				{
					WriteFeaSelection(writer, fea.GetUserSelection(), false);
				}
				else if (model is ICadModel cad)
				{
					CadUserSelection selection = cad.GetUserSelection();
					foreach (Identifier<IIdeaConnectedMember> member in selection?.Members ?? Enumerable.Empty<Identifier<IIdeaConnectedMember>>())
					{
						writer.AddConnectedMember(bimApiImporter.Get(member));
					}
				}
			});
		}

		public List<ModelBIM> ImportSelected(List<BIMItemsGroup> groups, CountryCode countryCode)
		{
			var models = new List<ModelBIM>();
			foreach (BIMItemsGroup group in groups ?? new List<BIMItemsGroup>())
			{
				models.Add(Import(countryCode, RequestedItemsType.Connections, writer =>
				{
					var items = group.Items != null && group.Items.Count > 0 ? group.Items : new List<BIMItemId> { group };
					var nodes = new List<Identifier<IIdeaNode>>();
					var members = new List<Identifier<IIdeaMember1D>>();
					foreach (BIMItemId item in items)
					{
						switch (project.GetIdentifier(item.Id))
						{
							case Identifier<IIdeaNode> node:
								nodes.Add(node);
								break;
							case Identifier<IIdeaMember1D> member:
								members.Add(member);
								break;
							case Identifier<IAlnoRixPoint> point:
								writer.AddConnectionPoint(bimApiImporter.Get(point));
								break;
							case null:
								logger?.LogWarning($"Item {item.Id} ({item.Type}) is not in the project.");
								break;
						}
					}
					WriteFeaSelection(writer, new FeaUserSelection { Nodes = nodes, Members = members }, true);
				}));
			}
			return models;
		}

		/// <summary>
		/// The members of the selection and, when connections are asked for, each selected node as
		/// a connection point of the selected members meeting there (of all members when none is
		/// selected).
		/// </summary>
		private void WriteFeaSelection(IomWriter writer, FeaUserSelection selection, bool connections)
		{
			if (selection == null)
			{
				return;
			}
			var members = new List<IIdeaMember1D>();
			foreach (Identifier<IIdeaMember1D> identifier in selection.Members ?? Enumerable.Empty<Identifier<IIdeaMember1D>>())
			{
				IIdeaMember1D member = writer.AddMember(identifier);
				if (member != null)
				{
					members.Add(member);
				}
			}
			if (!connections)
			{
				return;
			}
			foreach (Identifier<IIdeaNode> identifier in selection.Nodes ?? Enumerable.Empty<Identifier<IIdeaNode>>())
			{
				IIdeaNode node = bimApiImporter.Get(identifier);
				if (node != null)
				{
					writer.AddConnectionPoint(node, members);
				}
			}
			if (model is IFeaModel fea)
			{
				foreach (Identifier<IIdeaCombiInput> combination in fea.GetAllCombinations() ?? Enumerable.Empty<Identifier<IIdeaCombiInput>>())
				{
					writer.AddCombination(bimApiImporter.Get(combination));
				}
			}
		}

		private void WriteCadSelection(IomWriter writer, CadUserSelection selection)
		{
			if (selection.ConnectionPoint != null)
			{
				writer.AddConnectionPoint(bimApiImporter.Get(selection.ConnectionPoint));
			}
			foreach (Identifier<IIdeaConnectedMember> member in selection.Members ?? Enumerable.Empty<Identifier<IIdeaConnectedMember>>())
			{
				writer.AddConnectedMember(bimApiImporter.Get(member));
			}
			foreach (IIdentifier obj in selection.Objects ?? Enumerable.Empty<IIdentifier>())
			{
				writer.AddObject(bimApiImporter.Get(obj));
			}
		}

		private ModelBIM Import(CountryCode countryCode, RequestedItemsType requested, Action<IomWriter> write)
		{
			using (new BimLinkScope(bimApiImporter, countryCode))
			{
				OriginSettings origin = model.GetOriginSettings() ?? new OriginSettings();
				origin.CountryCode = countryCode;
				var openModel = new OpenModel { OriginSettings = origin };
				var writer = new IomWriter(openModel, project, countryCode, logger);
				write(writer);
				var modelBim = new ModelBIM
				{
					Model = openModel,
					Messages = writer.Messages,
					Items = writer.Items,
					RequestedItems = requested,
					Results = writer.WriteResults(resultsImporters, bimApiImporter),
				};
				logger?.LogInformation($"Imported {openModel.Member1D.Count} members, {openModel.Point3D.Count} nodes, {openModel.ConnectionPoint.Count} connection points ({requested})");
				return modelBim;
			}
		}
	}
}
