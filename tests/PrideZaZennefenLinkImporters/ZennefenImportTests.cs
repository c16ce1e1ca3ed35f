using System.Collections.Generic;
using System.Linq;
using PrideZa.BimApi;
using PrideZa.BimApiLink;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.BimApiLink.Importers;
using PrideZa.BimApiLink.Plugin;
using PrideZa.BimApiLink.Results;
using PrideZa.BimImporter;
using PrideZa.Plugin;
using PrideZa.ZennefenLink.Api;
using PrideZa.ZennefenLink.Geometry;
using PrideZa.ZennefenLink.Importers;
using PrideZa.ZennefenLink.UserData;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Result;
using Xunit;
using Zennefen.WS.Rstab9.Model;
using Om = SyneLin.OpenModel;

namespace Tests.PrideZaZennefenLinkImporters
{
	public class ZennefenImportTests
	{
		/// <summary>The host's model as the link's program part sees it: all its members.</summary>
		private sealed class HostModel : IFeaModel
		{
			public IEnumerable<Identifier<IIdeaMember1D>> GetAllMembers() => new Identifier<IIdeaMember1D>[] { 1, 2 };

			public OriginSettings GetOriginSettings() => null;

			public IEnumerable<Identifier<IIdeaCombiInput>> GetAllCombinations() => Enumerable.Empty<Identifier<IIdeaCombiInput>>();

			public FeaUserSelection GetUserSelection() => null;

			public void SelectUserSelection(IEnumerable<Identifier<IIdeaNode>> nodes, IEnumerable<Identifier<IIdeaMember1D>> members)
			{
			}
		}

		private sealed class NoMessaging : IProgressMessaging
		{
			public void SendMessage(MessageSeverity severity, string text) { }

			public void SendMessageLocalised(MessageSeverity severity, LocalisedMessage message, string details) { }

			public void SetStage(int stage, int maxStage, string name) { }

			public void SetStageProgress(double progress) { }

			public void HideProgressDialog() { }
		}

		private static members_internal_forces At(double x, double n, double mz = 0) => new members_internal_forces { location = x, location_flags = "M", internal_force_n = n, internal_force_mz = mz };

		/// <summary>
		/// A column of two elements (its middle node lies on it) and a beam; global Z downward.
		/// Load case 1 and combination 1 have results on the column, the combination none at its middle.
		/// </summary>
		private static Rstab9Model Frame()
		{
			var model = new Rstab9Model();
			model.Settings.global_axes_orientation = model_settings_and_options_global_axes_orientation.E_GLOBAL_AXES_ORIENTATION_ZDOWN;
			model.Nodes.Add(new node { no = 1 });
			model.Nodes.Add(new node { no = 2, coordinate_3 = -3 });
			model.Nodes.Add(new node { no = 3, coordinate_3 = -6 });
			// 3 m from node 3 along global X, given in cylindrical coordinates about Z
			model.Nodes.Add(new node { no = 4, coordinate_system_type = node_coordinate_system_type.COORDINATE_SYSTEM_Z_CYLINDRICAL, coordinate_1 = 3, reference_node = 3 });
			model.Materials.Add(new material { no = 1, name = "S 235", material_type = material_material_type.STEEL });
			model.Members.Add(new member { no = 1, type = member_type.TYPE_BUCKLING, node_start = 1, node_end = 3, section_start = 1, length = 6 });
			model.Members.Add(new member { no = 2, type = member_type.TYPE_BEAM, node_start = 3, node_end = 4, section_start = 1, length = 3 });
			model.LoadCases.Add(new load_case { no = 1, name = "Dead", action_category = "ACTION_CATEGORY_PERMANENT_G", self_weight_active = true });
			model.LoadCombinations.Add(new load_combination { no = 1, name = "ULS" });
			model.SetMemberForces(case_object_types.E_TYPE_LOADCASE, 1, 1, new[] { At(0, -10, 1), At(3, -15, 1), At(6, -20, 1) });
			model.SetMemberForces(case_object_types.E_TYPE_COMBINATION, 1, 1, new[] { At(0, -30), At(6, -40) });
			return model;
		}

		/// <summary>
		/// The whole model imported into the open model: nodes in its axes, the column split at its
		/// middle node, the load case and the combination, and the column's internal forces on its
		/// two elements (the combination's missing middle value interpolated; Mz turned for local
		/// axes Y left, Z top).
		/// </summary>
		[Fact]
		public void NodesMembersAndInternalForcesComeIntoTheOpenModel()
		{
			var connector = new ApiConnector(new RstabModelClient(Frame()));
			var messaging = new NoMessaging();
			var importers = new ImportersConfiguration()
				.RegisterImporter(new NodeImporter(connector, messaging))
				.RegisterImporter(new MaterialImporter(connector, messaging))
				.RegisterImporter(new MemberImporter(connector, new MembersGeometry(connector), messaging))
				.RegisterImporter(new LoadsImporter(new LoadCaseImporter(connector, messaging), new LoadCombinationImporter(connector, messaging)));
			var bimApiImporter = new BimApiImporter(importers, null, null);
			var results = new ResultsImportersConfiguration().RegisterImporter(new ResultsImporter(connector, messaging));
			var importer = new BimImporter(new HostModel(), new Project(bimApiImporter), bimApiImporter, results, null);

			ModelBIM bim;
			using (new BimLinkScope(bimApiImporter, CountryCode.ECEN) { UserData = new ImportParameters { LocalAxesOrientation = AppLocalAxesOrientation.YLeftZTop } })
			{
				bim = importer.ImportWholeModel(CountryCode.ECEN);
			}

			Om.OpenModel om = bim.Model;
			Assert.Equal(new[] { (0.0, 0.0), (0.0, 3.0), (0.0, 6.0), (3.0, 6.0) }, om.Point3D.Select(p => (p.X, p.Z)).OrderBy(p => p.Item2).ThenBy(p => p.Item1));
			Assert.Equal(2, om.Member1D.Count);
			Assert.Equal(new[] { 2, 1 }, om.Member1D.Select(m => m.Elements1D.Count));
			Assert.Equal(Om.Model.Member1DType.Column, om.Member1D[0].Member1DType);
			Assert.Equal(new[] { "LC1 Dead", "CO1" }, om.LoadCase.Select(c => c.Name).OrderByDescending(n => n));

			var onMembers = bim.Results.ResultOnMembers.Single().Members;
			// the column's two elements, the beam's (no results) without sections
			Assert.Equal(new[] { 2, 2, 0 }, onMembers.Select(m => m.Results.Count));
			ResultOnSection upperStart = onMembers[1].Results.OfType<ResultOnSection>().First();
			Assert.Equal(0, upperStart.Position);
			var forces = upperStart.Results.Cast<ResultOfInternalForces>().OrderBy(f => f.N).ToList();
			// combination interpolated at the middle node; load case as given, its Mz turned
			Assert.Equal(new[] { -35.0, -15 }, forces.Select(f => f.N));
			Assert.Equal(-1, forces[1].Mz);
		}
	
		/// <summary>
		/// A member away from the origin rotated by a help node: the plane of the member and the
		/// help node gives its axes (local z towards the help node), no extra rotation is added.
		/// </summary>
		[Fact]
		public void HelpNodeAwayFromTheOriginGivesTheMemberAxes()
		{
			var model = new Rstab9Model();
			model.Settings.global_axes_orientation = model_settings_and_options_global_axes_orientation.E_GLOBAL_AXES_ORIENTATION_ZUP;
			model.Nodes.Add(new node { no = 1, coordinate_1 = 2 });
			model.Nodes.Add(new node { no = 2, coordinate_1 = 4 });
			model.Nodes.Add(new node { no = 3, coordinate_1 = 1, coordinate_3 = 3 });
			model.Members.Add(new member
			{
				no = 1, type = member_type.TYPE_BEAM, node_start = 1, node_end = 2, section_start = 1, length = 2,
				rotation_specification_type = member_rotation_specification_type.COORDINATE_SYSTEM_ROTATION_VIA_HELP_NODE,
				rotation_plane_type = member_rotation_plane_type.ROTATION_PLANE_XZ, rotation_help_node = 3, rotation_angle = 0.5
			});
			var connector = new ApiConnector(new RstabModelClient(model));
			var messaging = new NoMessaging();
			var members = new MemberImporter(connector, new MembersGeometry(connector), messaging);
			var importers = new ImportersConfiguration()
				.RegisterImporter(new NodeImporter(connector, messaging))
				.RegisterImporter(members);
			var bimApiImporter = new BimApiImporter(importers, null, null);

			IIdeaElement1D element;
			using (new BimLinkScope(bimApiImporter, CountryCode.ECEN) { UserData = new ImportParameters { LocalAxesOrientation = AppLocalAxesOrientation.YLeftZTop } })
			{
				element = Assert.Single(members.Create(1).Elements);
			}

			Assert.Equal(0, element.RotationRx);
			var lcs = Assert.IsType<Om.Geometry3D.CoordSystemByVector>(element.Segment.LocalCoordinateSystem);
			Assert.Equal(1, lcs.VecZ.Z, 9);
		}

		/// <summary>
		/// The host's action categories become the load case kinds and groups (first match wins:
		/// a traffic group is cyclic, ground is not); couplings and members without a section are
		/// not imported.
		/// </summary>
		[Fact]
		public void CategoriesGiveLoadCaseKindsAndCouplingsAreLeftOut()
		{
			var model = new Rstab9Model();
			string[] categories = { "ACTION_CATEGORY_PERMANENT_G", "ACTION_CATEGORY_GR1A_TRAFFIC", "ACTION_CATEGORY_GROUND", "" };
			for (int i = 0; i < categories.Length; i++)
			{
				model.LoadCases.Add(new load_case { no = i + 1, action_category = categories[i] });
			}
			model.Members.Add(new member { no = 1, type = member_type.TYPE_COUPLING_RIGID_RIGID, section_start = 1 });
			model.Members.Add(new member { no = 2, type = member_type.TYPE_BEAM });
			var connector = new ApiConnector(new RstabModelClient(model));
			var cases = new LoadCaseImporter(connector, new NoMessaging());
			var members = new MemberImporter(connector, new MembersGeometry(connector), new NoMessaging());

			var made = Enumerable.Range(1, 4).Select(i => (PrideZa.BimApiLink.BimApi.IdeaLoadCase)cases.Create(i)).ToList();

			Assert.Equal(new[] { "ExternalPermanent", "Wind", "Imposed", "Imposed" }, made.Select(c => c.Type.ToString()));
			Assert.Equal(new[] { "Permanent", "Variable cyclic", "Variable", "Variable" }, made.Select(c => c.LoadGroup.Name));
			Assert.Null(members.Create(1));
			Assert.Null(members.Create(2));
		}
	}
}
