using System;
using System.IO;
using System.Linq;
using GALVENO.DataModel;
using GALVENO.Services.Common;
using GALVENO.StructModel.Structure;
using Perst;
using Xunit;

namespace Tests.GALVENO062
{
	public class CheckMemberTests
	{
		[Fact]
		public void Check_member_keeps_its_positions_and_they_know_it_again_after_loading()
		{
			string file = Path.Combine(Path.GetTempPath(), "checkmember-" + Guid.NewGuid() + ".dbs");
			try
			{
				Storage db = StorageFactory.Instance.CreateStorage();
				db.Open(file, 1 << 20);
				var storage = new ContainerStorage(db);
				db.Root = storage;
#pragma warning disable CS0618 // the only check position class of the parts
				CheckZoneOnMember2D[] zones = { new CheckZoneOnMember2D { Name = "Z1" }, new CheckZoneOnMember2D { Name = "Z2" } };
#pragma warning restore CS0618
				var member = new CheckMember2D(new NoRuleValidator()) { Name = "Slab" };
				member.AddCheckPositions(zones);
				member.RemoveCheckPosition(zones[0]);
				Assert.Null(zones[0].CheckMember);
				Assert.Same(member, zones[1].CheckMember);
				storage.GetContainer<ICheckMember>().AddWithId(member, 1);
				storage.Commit();
				db.Close();

				db = StorageFactory.Instance.CreateStorage();
				db.Open(file, 1 << 20);
				var loaded = (ICheckMember2D)((IContainerStorage)db.Root).GetContainer<ICheckMember>().GetValue(1);
				Assert.Equal(1, loaded.CheckPositionCount);
				var position = (CheckPositionBase)loaded.CheckPositions.Single();
				Assert.Equal("Z2", position.Name);
				Assert.Same(loaded, position.CheckMember);
				db.Close();
			}
			finally
			{
				File.Delete(file);
			}
		}
	}
}
