using PrideZa.BimApi;
using PrideZa.BimApiLink.Identifiers;
using SyneLin.OpenModel;

namespace PrideZa.BimApiLink.Hooks
{
	/// <summary>
	/// Told of the link's work as the connection app asks for it: an import, a highlight.
	/// </summary>
	public interface IPluginHook
	{
		void EnterImport(CountryCode countryCode);

		void ExitImport(CountryCode countryCode);

		void EnterHighlight();

		void ExitHighlight();
	}

	/// <summary>
	/// Told of each item an importer makes.
	/// </summary>
	public interface IImporterHook
	{
		void Enter(IIdentifier identifier);

		void Exit(IIdentifier identifier, IIdeaObject obj);
	}

	/// <summary>
	/// Told when an import scope (the model read under one country code) begins and ends.
	/// </summary>
	public interface IScopeHook
	{
		void Enter(CountryCode countryCode);

		void Exit();
	}

	public class NullPluginHook : IPluginHook
	{
		public void EnterImport(CountryCode countryCode)
		{
		}

		public void ExitImport(CountryCode countryCode)
		{
		}

		public void EnterHighlight()
		{
		}

		public void ExitHighlight()
		{
		}
	}

	public class NullImporterHook : IImporterHook
	{
		public void Enter(IIdentifier identifier)
		{
		}

		public void Exit(IIdentifier identifier, IIdeaObject obj)
		{
		}
	}

	public class NullScopeHook : IScopeHook
	{
		public void Enter(CountryCode countryCode)
		{
		}

		public void Exit()
		{
		}
	}
}
