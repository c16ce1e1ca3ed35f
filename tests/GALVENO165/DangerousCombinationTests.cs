using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO;
using GALVENO.DataModel;
using GALVENO.ProjectData;
using GALVENO.StructModel;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Loading.DangerousCombinations;
using Xunit;

namespace Tests.GALVENO165
{
	public class DangerousCombinationTests
	{
		private static readonly Type StorageType = typeof(DangerousCombiCodeStorageSharedData).Assembly
			.GetType("GALVENO.StructModel.Loading.DangerousCombinations.DangerousCombiCodeStorage", true);

		private static IDangerousCombiCodeStorage NewStorage(DangerousCombiCodeStorageSharedData shared)
		{
			return (IDangerousCombiCodeStorage)Activator.CreateInstance(StorageType, shared);
		}

		private static List<ILoadCase> LoadCases(int count)
		{
			return Enumerable.Range(1, count).Select(i => (ILoadCase)new LoadCase { Id = i, Name = "LC" + i }).ToList();
		}

		[Fact]
		public void EachDistinctCombinationIsStoredOnceWithTheNextSharedId()
		{
			var lcs = LoadCases(3);
			var map = new Dictionary<int, int> { { 1, 0 }, { 2, 1 }, { 3, 2 } };
			var shared = new DangerousCombiCodeStorageSharedData(0);
			var storage = NewStorage(shared);

			var first = storage.AddCombi("C1", null, null, 0, new[] { 1.35f, 1.5f, 0f }, map, lcs, TypeOfCombi_EC.ULS, CombiDescriptionType.BasicLC);
			var again = storage.AddCombi("C2", new DangerousItemClass(DangerousItem.My), null, 0, new[] { 1.35f, 1.5f, 0f }, map, lcs, TypeOfCombi_EC.ULS, CombiDescriptionType.BasicLC);
			var other = storage.AddCombi("C3", null, null, 0, new[] { 1.0f, 0f, 1.5f }, map, lcs, TypeOfCombi_EC.ULS, CombiDescriptionType.BasicLC);

			// The zero coefficient is dropped; each term keeps its load case.
			Assert.Equal(new[] { (1, 1.35f), (2, 1.5f) }, first.CombiRule.Select(c => (c.Lc.Id, c.LcCoeff)));
			Assert.Equal(1, first.Id);
			Assert.Same(first, again);
			Assert.Equal(new[] { DangerousItem.My }, first.DangerousItemList.ToArray());
			Assert.Equal(2, other.Id);
			Assert.Equal(2, storage.DangerCombiDescription.Count);

			// Another storage on the same shared data goes on with the ids, also after Clear.
			storage.Clear();
			var second = NewStorage(shared);
			var third = second.AddCombi("C4", null, null, 0, new[] { 0f, 0f, 1f }, map, lcs, TypeOfCombi_EC.ULS, CombiDescriptionType.BasicLC);
			Assert.Equal(3, third.Id);
			Assert.Empty(storage.DangerCombiDescription);
		}

		private static object[] Classify(IProjectData pd, ILoadGroup lg)
		{
			var bridge = StorageType.Assembly.GetType("GALVENO.StructModel.Loading.DangerousCombinations.LoadGroupBridge", true);
			var args = new object[] { pd, lg, null, null, null };
			bridge.GetMethod("GetLoadGroupActionBridge", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).Invoke(null, args);
			return args.Skip(2).ToArray();
		}

		[Fact]
		public void BridgeLoadGroupsFallIntoTheirTrafficActions()
		{
			var road = new LoadGroup { SpecialTypeForBridge = LoadGroupBridgeType.Road_TS_DYN };
			Assert.Equal(new object[] { LoadGroupActionBridge.T, 1, 1 }, Classify(null, road));

			// A group referring to the loading by bridge part takes its action from the bridge
			// type of the project (road when there is no project) and its symbol from the user
			// bridge type; a group not marked as traffic is footway.
			var byPart = new LoadGroup
			{
				SpecialTypeForBridge = LoadGroupBridgeType.ReferenceToLoadingByBridgePart,
				IsLoadGroupTraffic = true,
				UserTypeOfBridge = new UserTypeOfBridge { Id = 7 },
			};
			Assert.Equal(new object[] { LoadGroupActionBridge.Delimiter, 7, 0 }, Classify(new GALVENO.ProjectData.ProjectData { TypeBridge = TypeBridge.Ferroviary }, byPart));
			Assert.Equal(LoadGroupActionBridge.T, Classify(null, byPart)[0]);
			byPart.IsLoadGroupTraffic = false;
			Assert.Equal(LoadGroupActionBridge.Footway, Classify(null, byPart)[0]);
		}
	}
}
