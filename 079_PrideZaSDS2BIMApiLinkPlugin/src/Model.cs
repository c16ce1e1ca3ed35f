/*
 * Adapts an SDS2 model client to the ICadModel interface by turning model handles into
 * string-keyed identifiers. GetUserSelection, GetUserSelections and GetSelectionOfWholeModel each
 * get a connection point, member handles and selected objects from the client and pass them to
 * GetCadUserSelection, which builds one CadUserSelection per point. GetIdentifier adds to one
 * identifier list per selection, and most adds first check whether an identifier of that type and
 * id is already there. Part ids are built as member index, '#', guid, and cut ids add more
 * '#'-separated suffixes.
 */
using System;
using DesignData.SDS2.Database;
using DesignData.SDS2.Model;
using DesignData.SDS2.Primitives;
using SyneLin.OpenModel;
using PrideZa.BimApi;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.BimApiLink.Plugin;
using PrideZa.BimApiLink.Utils;
using MoreLinq;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.SDS2BIMApiLinkPlugin
{
	internal class Model : ICadModel
	{
		/// <summary>
		/// The client that every query in this class reads from; it is set once in the constructor.
		/// </summary>
		private readonly ModelClient _model;

		public Model(ModelClient modelClient) => _model = modelClient;

		/// <summary>
		/// Get all members in the model
		/// </summary>
		/// <returns></returns>
		public IEnumerable<Identifier<IIdeaMember1D>> GetAllMembers()
		{
			// Top-level members are keyed by Handle here, while connected members in
			// GetCadUserSelection are keyed by Index.
			return _model.GetAllMembers().Select(x => new StringIdentifier<IIdeaMember1D>(x.Handle.ToString()));
		}

		/// <summary>
		/// The origin settings
		/// </summary>
		/// <returns></returns>
		public OriginSettings GetOriginSettings()
		{
			// CheckEquilibrium is always true, and the creation date is the local time when this
			// is called.
			return new OriginSettings() { ProjectName = _model.GetProjectName(), CheckEquilibrium = true, DateOfCreate = DateTime.Now };
		}

		/// <summary>
		/// The actual user selection 
		/// </summary>
		/// <returns></returns>
		public CadUserSelection GetUserSelection()
		{
			// Any failure while reading the selection gives null instead of an exception, so
			// callers must check for null.
			try
			{
				Point3D point = _model.GetConnectionPoint();
				IEnumerable<MemberHandle> members = _model.GetSelectBeams();
				// Distinct stops a repeated handle from being processed twice, but GetIdentifier
				// also skips most duplicates.
				IEnumerable<object> selectedObject = _model.GetSelectObjects().Distinct();
				return GetCadUserSelection(point, members, selectedObject);
			}
			catch
			{
				return null;
			}
		}

		private CadUserSelection GetCadUserSelection(Point3D point, IEnumerable<MemberHandle> members, IEnumerable<object> selectedObject)
		{
			//We create our selection, we save the identifiers here.
			var selection = new CadUserSelection
			{
				ConnectionPoint = new ConnectionIdentifier<IAlnoRixPoint>(point.X, point.Y, point.Z),
				Members = members.Select(x => new ConnectedMemberIdentifier<IIdeaConnectedMember>(x.Index.ToString())).Cast<Identifier<IIdeaConnectedMember>>().ToList(),
				Objects = new List<IIdentifier>()
			};
			//This is where we store all identifiers so that none are stored multiple times.
			List<IIdentifier> identifiers = new List<IIdentifier>();
			// Selected objects may be null, but members is not checked, so a null members sequence
			// would throw below.
			selectedObject?.ForEach(sObj => 
			{
				// GetIdentifier returns the same list it was given, so this reassignment keeps the
				// list unchanged.
				identifiers = GetIdentifier(sObj, point, ref identifiers);
			});

			members.ForEach(m =>
            {
                // Only ShapeMaterial items from the selected members reach GetIdentifier, which
                // adds cut identifiers near the connection point.
                _model.GetMemberInstance(m).GetMaterial().ForEach(mat =>
                {
                    if (mat is ShapeMaterial)
                    {
                        identifiers = GetIdentifier(mat, point, ref identifiers);
                    }
                });
            });
			//We fill our selection with identifiers.
            identifiers.ForEach(id => ((List<IIdentifier>)selection.Objects).Add(id));
			return selection;
		}

        private List<IIdentifier> GetIdentifier(object handle, Point3D connectionPoint, ref List<IIdentifier> identifiers)
		{
			switch (handle)
			{
				case MemberHandle member:
					// Matches on the member index as a string, so a member that is both selected
					// and listed is stored once.
					if (!identifiers.Exists(x => x is ConnectedMemberIdentifier<IIdeaConnectedMember> id && id.GetId().ToString() == member.Index.ToString()))
						identifiers.Add(new ConnectedMemberIdentifier<IIdeaConnectedMember>(member.Index.ToString()));
					break;
				case MaterialHandle plate:
					if (!identifiers.Exists(x => x is StringIdentifier<IIdeaPlate> id &&
						id.Id == plate.Member.Index.ToString() + "#" + plate.Guid.ToString()))
						identifiers.Add(new StringIdentifier<IIdeaPlate>(plate.Member.Index.ToString() + "#" + plate.Guid.ToString()));

					// Plates get a plate identifier and a connected-member identifier, and both
					// use the same "index#guid" id.
					if (!identifiers.Exists(x => x is StringIdentifier<IIdeaConnectedMember> id &&
						id.Id == plate.Member.Index.ToString() + "#" + plate.Guid.ToString()))
						identifiers.Add(new ConnectedMemberIdentifier<IIdeaConnectedMember>(plate.Member.Index.ToString() + "#" + plate.Guid.ToString()));
					break;
				case WeldHandle weld:
					if (!identifiers.Exists(x => x is StringIdentifier<IIdeaWeld> id &&
						id.Id == weld.Member.Index.ToString() + "#" + weld.Guid.ToString()))
						identifiers.Add(new StringIdentifier<IIdeaWeld>(weld.Member.Index.ToString() + "#" + weld.Guid.ToString()));
					break;
				case BoltHandle bolt:
					if (!identifiers.Exists(x => x is StringIdentifier<IIdeaBoltGrid> id &&
						id.Id == bolt.Member.Index.ToString() + "#" + bolt.Guid.ToString()))
						identifiers.Add(new StringIdentifier<IIdeaBoltGrid>(bolt.Member.Index.ToString() + "#" + bolt.Guid.ToString()));
					break;
				case ShapeMaterial shapeMaterial:
					var tempMember = shapeMaterial.Handle.Member;
					var memberInstance = _model.GetMemberInstance(tempMember);
					// These are vectors from the connection point to each end of the member, and
					// their lengths are in inches.
					var endDifferent = memberInstance.Ends[0].Location - connectionPoint;
					var endOrigin = memberInstance.Ends[1].Location - connectionPoint;
					// An end counts only when it is within 0.2 m of the point; for example, ends
					// at 0.15 m and 6 m pass on the first end.
					if (endDifferent.Length.InchesToMeters() <= 0.2 ||
					    endOrigin.Length.InchesToMeters() <= 0.2)
					{
						var index = 0;
						// Picks the nearer end: with distances 0.15 m and 6 m, index stays 0; if
						// the second end is nearer, index becomes 1.
						if (endDifferent.Length > endOrigin.Length)
						{
							index = 1;
						}

						// For example, member 12 with guid G at end 0 gives "12#G#0", which is
						// used for the work plane and the cut.
						var baseCutIdentifier = shapeMaterial.Handle.Member.Index
							+ "#" + shapeMaterial.Handle.Guid
							+ "#" + index;
						// Only a flange-width cut on this end adds a negative plate and a cut,
						// with "#Top" or "#Bottom" at the end of the id.
						if (shapeMaterial.Ends[index].TopFlangeCutOperation is CutFlangeWidth)
						{
							var topFlangeIdentifierId = baseCutIdentifier + "#" + "Top";
							if (!identifiers.Exists(x => x is StringIdentifier<IIdeaNegativePlate> id &&
							                             id.Id == topFlangeIdentifierId))
							{
								identifiers.Add(new StringIdentifier<IIdeaNegativePlate>(topFlangeIdentifierId));
							}
							
							if (!identifiers.Exists(x => x is StringIdentifier<IIdeaCut> id &&
														 id.Id == topFlangeIdentifierId))
							{
								identifiers.Add(new StringIdentifier<IIdeaCut>(topFlangeIdentifierId));
							}
						}
						if (shapeMaterial.Ends[index].BottomFlangeCutOperation is CutFlangeWidth)
						{
							var bottomFlangeIdentifierId = baseCutIdentifier + "#" + "Bottom";
							if (!identifiers.Exists(x => x is StringIdentifier<IIdeaNegativePlate> id &&
														 id.Id == bottomFlangeIdentifierId))
							{
								identifiers.Add(new StringIdentifier<IIdeaNegativePlate>(bottomFlangeIdentifierId));
							}
							
							if (!identifiers.Exists(x => x is StringIdentifier<IIdeaCut> id &&
														 id.Id == bottomFlangeIdentifierId))
							{
								identifiers.Add(new StringIdentifier<IIdeaCut>(bottomFlangeIdentifierId));
							}
						}
						
						if (!identifiers.Exists(x => x is StringIdentifier<IIdeaWorkPlane> id
						&& id.Id == baseCutIdentifier))
						{
							identifiers.Add(new StringIdentifier<IIdeaWorkPlane>(baseCutIdentifier));
						}
						if (!identifiers.Exists(x => x is StringIdentifier<IIdeaCut> id
						&& id.Id == baseCutIdentifier))
						{
							identifiers.Add(new StringIdentifier<IIdeaCut>(baseCutIdentifier));
						}
					}
					break;
			}
			return identifiers;
		}

		/// <summary>
		/// Return Selection including all the Connections
		/// </summary>
		/// <returns></returns>
		public IEnumerable<CadUserSelection> GetUserSelections()
		{
			List<CadUserSelection> selections = new List<CadUserSelection>();

			// The false flag is the only difference from GetSelectionOfWholeModel, and each
			// returned tuple becomes one selection.
			foreach (var (point, members, selectedObject) in _model.GetBulkSelection(false))
			{
				selections.Add(GetCadUserSelection(point, members, selectedObject));
			}

			return selections;
		}

		/// <summary>
		/// Return SelectionOfWholeModel including all the Connections
		/// </summary>
		/// <returns></returns>
		public IEnumerable<CadUserSelection> GetSelectionOfWholeModel()
		{
			List<CadUserSelection> selections = new List<CadUserSelection>();

			foreach(var (point, members, selectedObject) in _model.GetBulkSelection(true))
			{
				selections.Add(GetCadUserSelection(point, members, selectedObject));
			}

			return selections;
		}

	}
}
