using System.Collections.Immutable;
using System.Linq;
using System.Threading.Tasks;
using GALVENO.Common.Store.Actions;
using GALVENO.Common.Store.Reducers;
using GALVENO.Services.NonConformity;
using Redux;
using Xunit;

namespace Tests.GALVENO126
{
	public class NonConformityStoreTests
	{
		private class Issue : INonConformityIssue
		{
			public NonConformitySeverity Severity => NonConformitySeverity.Warning;

			public string Description => "issue";
		}

		private sealed class ScopedIssue : Issue, IScopedLifetimeNonConformityIssue
		{
		}

		private sealed class MoveMember : IChangeModelAction
		{
		}

		private static Store<ImmutableList<INonConformityIssue>> NewStore() =>
			new Store<ImmutableList<INonConformityIssue>>(NonConformityReducer.Invoke, ImmutableList<INonConformityIssue>.Empty);

		[Fact]
		public async Task Issues_are_added_asynchronously_and_a_model_change_keeps_only_scoped_ones()
		{
			var store = NewStore();
			var scoped = new ScopedIssue();
			await store.Dispatch(async s =>
			{
				await Task.Yield();
				s.Dispatch(new AddNonConformityAction(new Issue()));
				s.Dispatch(new AddNonConformityAction(scoped));
			});
			Assert.Equal(2, store.GetState().Count);

			store.Dispatch(new MoveMember());
			Assert.Same(scoped, store.GetState().Single());
		}

		[Fact]
		public void Replace_and_clear()
		{
			var store = NewStore();
			store.Dispatch(new AddNonConformityAction(new[] { new Issue(), new Issue() }));
			var only = new Issue();
			store.Dispatch(new ReplaceNonConformityAction(only));
			Assert.Same(only, store.GetState().Single());

			store.Dispatch(new ClearNonConformityAction());
			Assert.Empty(store.GetState());
		}
	}
}
