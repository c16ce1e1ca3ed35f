using System;
using System.Collections.Generic;
using System.Linq;
using DesignData.SDS2.Database;
using DesignData.SDS2.Model;
using DesignData.SDS2.Primitives;
using PrideZa.BimApi;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.BimApiLink.Plugin;
using PrideZa.SDS2BIMApiLinkPlugin;
using Xunit;

namespace Tests.PrideZaSDS2BIMApiLinkPlugin
{
	public class ModelTests
	{
		private static readonly Guid Shape1 = Guid.NewGuid(), Plate1 = Guid.NewGuid(), Bolt1 = Guid.NewGuid(), Weld1 = Guid.NewGuid(), Shape2 = Guid.NewGuid();

		// A job of a beam (member 1, 0..120 in along x, its top flange cut at its far end) framing into
		// a column (member 2) at x = 120 in, with a shear plate, bolts and a weld on the beam.
		private static Job Frame()
		{
			var job = new Job { Name = "frame" };
			var beam = job.Add(new Member { Piecemark = "B1", Ends = new[] { new MemberEnd { Location = new Point3D(0, 0, 0) }, new MemberEnd { Location = new Point3D(120, 0, 0) } } });
			var shape = new ShapeMaterial { Guid = Shape1, Section = "W12x26" };
			shape.Ends[1].TopFlangeCutOperation = new CutFlangeWidth { Width = 2 };
			beam.Materials.Add(shape);
			beam.Materials.Add(new PlateMaterial { Guid = Plate1, Thickness = 0.375 });
			beam.Bolts.Add(Bolt1);
			beam.Welds.Add(Weld1);
			var column = job.Add(new Member { Piecemark = "C1", Ends = new[] { new MemberEnd { Location = new Point3D(120, 0, -60) }, new MemberEnd { Location = new Point3D(120, 0, 180) } } });
			column.Materials.Add(new ShapeMaterial { Guid = Shape2, Section = "W14x90" });

			var connection = new JobConnection { Point = new Point3D(120, 0, 0), Members = { 1, 2 } };
			connection.Objects.Add(new Pick { Kind = PickKind.Material, Member = 1, Guid = Plate1 });
			connection.Objects.Add(new Pick { Kind = PickKind.Bolt, Member = 1, Guid = Bolt1 });
			connection.Objects.Add(new Pick { Kind = PickKind.Weld, Member = 1, Guid = Weld1 });
			job.Connections.Add(connection);
			job.Selection = connection;
			return job;
		}

		private static List<string> Ids<T>(CadUserSelection selection) where T : IIdentifier =>
			selection.Objects.OfType<T>().Select(i => i.GetId().ToString()).OrderBy(s => s).ToList();

		[Fact]
		public void UserSelectionReadsMembersPlatesBoltsWeldsAndCuts()
		{
			var model = new Model(new ModelClient(Frame()));

			CadUserSelection selection = model.GetUserSelection();

			Assert.Equal(new[] { "1", "2" }, selection.Members.Select(m => m.GetId().ToString()));
			Assert.Equal(new[] { $"1#{Plate1}" }, Ids<StringIdentifier<IIdeaPlate>>(selection));
			Assert.Equal(new[] { $"1#{Bolt1}" }, Ids<StringIdentifier<IIdeaBoltGrid>>(selection));
			Assert.Equal(new[] { $"1#{Weld1}" }, Ids<StringIdentifier<IIdeaWeld>>(selection));
			// The beam's shape ends at the point: its end 1 gives a work plane and a cut, its cut top
			// flange a negative plate and a cut; the column's shape passes the point 60 in away.
			Assert.Equal(new[] { $"1#{Shape1}#1#Top" }, Ids<StringIdentifier<IIdeaNegativePlate>>(selection));
			Assert.Equal(new[] { $"1#{Shape1}#1" }, Ids<StringIdentifier<IIdeaWorkPlane>>(selection));
			Assert.Equal(new[] { $"1#{Shape1}#1", $"1#{Shape1}#1#Top" }, Ids<StringIdentifier<IIdeaCut>>(selection));
			Assert.Equal(new[] { $"1#{Plate1}" }, selection.Objects.OfType<ConnectedMemberIdentifier<IIdeaConnectedMember>>().Select(i => i.GetId().ToString()));

			var whole = model.GetSelectionOfWholeModel().Single();
			Assert.Equal(selection.Objects.Count(), whole.Objects.Count());
			Assert.Equal(new[] { "1", "2" }, model.GetAllMembers().Select(m => m.GetId().ToString()));
			Assert.Equal("frame", model.GetOriginSettings().ProjectName);
		}

		[Fact]
		public void OnlyShapeEndsWithinTwentyCentimetresOfThePointAreCut()
		{
			// The column's lower end 6 in (0.152 m) below the point: its shape gets a work plane and a
			// cut; at 10 in (0.254 m) it gets none.
			var near = new Model(new ModelClient(Lower(Frame(), 6))).GetUserSelection();
			var far = new Model(new ModelClient(Lower(Frame(), 10))).GetUserSelection();

			Assert.Contains($"2#{Shape2}#0", Ids<StringIdentifier<IIdeaWorkPlane>>(near));
			Assert.DoesNotContain(Ids<StringIdentifier<IIdeaWorkPlane>>(far), id => id.StartsWith("2#"));
		}

		private static Job Lower(Job job, double distance)
		{
			job.Find(2).Ends[0].Location = new Point3D(120, 0, -distance);
			return job;
		}
	}
}
