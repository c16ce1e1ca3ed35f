using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Modelling;
using PrideZa.AdvanceSteelBIMApiLinkPlugin.Utils;
using PrideZa.BimApi;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.BimApiLink.Plugin;
using SyneLin.OpenModel;

namespace PrideZa.AdvanceSteelBIMApiLinkPlugin
{
	/// <summary>
	/// The host's model as the BIM API link reads it. A connection is one of the host's connection
	/// objects: its point is the object's centre, its members are the beams that drive it, its
	/// objects are what it made (plates, bolts, welds, features) with the beams' cuts at its end,
	/// identified as IdentifierHelper identifies them.
	/// </summary>
	internal class Model : ICadModel
	{
		private readonly ModelClient _model;

		public Model(ModelClient model) => _model = model;

		public IEnumerable<Identifier<IIdeaMember1D>> GetAllMembers()
		{
			return ModelObjects().OfType<Beam>().Select(b => new StringIdentifier<IIdeaMember1D>(b.Handle)).ToList();
		}

		public OriginSettings GetOriginSettings()
		{
			string drawing = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument?.Name;
			return new OriginSettings { ProjectName = drawing == null ? null : Path.GetFileNameWithoutExtension(drawing), CheckEquilibrium = true, DateOfCreate = DateTime.Now };
		}

		/// <summary>The first connection object the user selected; null when none is selected.</summary>
		public CadUserSelection GetUserSelection() => GetUserSelections().FirstOrDefault();

		/// <summary>Each connection object the user selected.</summary>
		public IEnumerable<CadUserSelection> GetUserSelections()
		{
			return UserInteraction.getSelectedObjects()
				.Select(_model.GetItemByObjectId)
				.OfType<AutoConstructionObject>()
				.Select(GetSelection)
				.ToList();
		}

		/// <summary>Each connection object of the model.</summary>
		public IEnumerable<CadUserSelection> GetSelectionOfWholeModel()
		{
			return ModelObjects().OfType<AutoConstructionObject>().Select(GetSelection).ToList();
		}

		private CadUserSelection GetSelection(AutoConstructionObject connection)
		{
			var point = connection.CenterPoint;
			var beams = connection.Drivers.Select(_model.GetItemByObjectId).OfType<Beam>().ToList();

			var identifiers = new List<IIdentifier>();
			foreach (Beam beam in beams)
			{
				identifiers = IdentifierHelper.GetIdentifier(_model, beam, ref identifiers, null, true, point);
			}

			identifiers = IdentifierHelper.GetIdentifier(_model, connection, ref identifiers, null, true, point);

			return new CadUserSelection
			{
				ConnectionPoint = new ConnectionIdentifier<IAlnoRixPoint>(point.x, point.y, point.z),
				Members = beams.Select(b => (Identifier<IIdeaConnectedMember>)new ConnectedMemberIdentifier<IIdeaConnectedMember>(b.Handle)).ToList(),
				Objects = identifiers,
			};
		}

		private IEnumerable<FilerObject> ModelObjects()
		{
			DatabaseManager.GetModelObjectIds(out ObjectId[] ids);
			return ids.Select(_model.GetItemByObjectId).Where(o => o != null);
		}
	}
}
