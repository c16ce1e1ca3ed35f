using PrideZa.BimApi;
using PrideZa.BimApiLink.Importers;
using PrideZa.Plugin;
using PrideZa.ZennefenLink.Api;
using Zennefen.WS.Rstab9.Model;

namespace PrideZa.ZennefenLink.Importers
{
	/// <summary>
	/// An importer of items the host numbers: it reads them from the host's model through the
	/// connector.
	/// </summary>
	internal abstract class BaseImporter<T> : IntIdentifierImporter<T> where T : IIdeaObject
	{
		protected BaseImporter(ApiConnector connector, IProgressMessaging messaging)
		{
			Connector = connector;
			Messaging = messaging;
		}

		protected ApiConnector Connector { get; }

		protected IProgressMessaging Messaging { get; }

		/// <summary>The host's model.</summary>
		protected RstabModelClient Model => Connector.Client;

		/// <summary>The settings of the host's model (orientation of its axes).</summary>
		protected ModelImportParameters ImportParams => Connector.ImportParameters;
	}
}
