using System;
using DraneNia.AdmToAdm.AdmSignalR.Contracts;
using NLog;
using Results64Bind;

namespace TORTETRA.OpenAPI
{
	/// <summary>
	/// The automation layer's link to the running analysis program: its analysis-model client, the
	/// model refreshes in both directions, results and calculations, and the log.
	/// </summary>
	public class AdmToAdmServiceWrapper
	{
		private static readonly Logger Log = LogManager.GetCurrentClassLogger();

		public AdmToAdmServiceWrapper(IAdmToAdmClient client)
		{
			this.Client = client ?? throw new ArgumentNullException(nameof(client));
		}

		public IAdmToAdmClient Client { get; }

		/// <summary>The last error logged, for callers that only see a false result.</summary>
		public string LastError { get; private set; }

		public void RefreshModel_ToTORTETRAEngineer()
		{
			if (!this.Client.SendModel())
			{
				this.LogError("The model could not be sent to the analysis program");
			}
		}

		public void RefreshModel_FromTORTETRAEngineer()
		{
			if (!this.Client.ReceiveModel())
			{
				this.LogError("The model could not be read from the analysis program");
			}
		}

		/// <summary>Opens the analysis program's results; false when it has none.</summary>
		public bool InitializeRAPI(out CXEP_SimpleResultsAPI results)
		{
			results = this.Client.OpenResults();
			if (results == null)
			{
				this.LogError("The analysis program has no results");
				return false;
			}

			return true;
		}

		public bool RunCalculation(string request, TimeSpan timeout) => this.Client.RunCalculation(request, timeout);

		/// <summary>The analysis program's id of an object; -1 when it does not know the object.</summary>
		public int FindDsId(Results64Enums.eDsElementType elementType, Guid id) => this.Client.FindDsId(elementType, id);

		public void LogError(string message)
		{
			this.LastError = message;
			Log.Error(message);
		}

		public void LogDebug(string message)
		{
			Log.Debug(message);
		}
	}
}
