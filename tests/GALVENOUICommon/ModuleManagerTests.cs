using System.Collections.Generic;
using GALVENO.UI.Common.Modules;
using PrideZa.IoC;
using Xunit;

namespace Tests.GALVENOUICommon
{
	public class ModuleManagerTests
	{
		public interface IBeamPresenter
		{
		}

		public class BeamPresenter : IBeamPresenter
		{
		}

		/// <summary>A module as the programs write them: registers its types, then is initialized.</summary>
		public class BeamModule : IIdeaModule
		{
			public static readonly List<string> Calls = new List<string>();

			private readonly IIdeaContainer owner;

			public BeamModule(IIdeaContainer owner)
			{
				this.owner = owner;
			}

			public void RegisterTypes(IIdeaContainer container)
			{
				Calls.Add("register");
				container.RegisterType<IBeamPresenter, BeamPresenter>();
			}

			public void OnInitialized(IIdeaContainer container)
			{
				Calls.Add(ReferenceEquals(owner, container) && container.Resolve<IBeamPresenter>() is BeamPresenter ? "initialized" : "wrong container");
			}
		}

		[Fact]
		public void ModulesOfTheCatalogRegisterTheirTypesIntoTheContainer()
		{
			BeamModule.Calls.Clear();
			var catalog = new IdeaModuleCatalog()
				.AddModule(typeof(BeamModule))
				.AddModule(typeof(BeamModule));
			var container = new IdeaUnityContainer();

			new IdeaModuleManager(catalog).Run(container);

			Assert.Equal(new[] { "register", "initialized" }, BeamModule.Calls);
			Assert.True(container.IsRegistered<IBeamPresenter>());
			Assert.IsType<BeamPresenter>(container.Resolve<IBeamPresenter>());
			Assert.Null(container.TryResolve<IComparer<int>>());
		}
	}
}
