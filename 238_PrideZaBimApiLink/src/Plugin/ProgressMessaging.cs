namespace PrideZa.Plugin
{
	/// <summary>
	/// Severity of a message a link shows in the connection app.
	/// </summary>
	public enum MessageSeverity
	{
		Info,
		Warning,
		Error,
	}

	/// <summary>
	/// Messages the connection app shows in the user's language (the app holds their texts).
	/// </summary>
	public enum LocalisedMessage
	{
		GettingMembers,
		GettingLoadCombination,
		GettingNodes,
		GettingResults,
		ImportingModel,
	}

	/// <summary>
	/// Progress and messages of a link's work, shown by the connection app.
	/// </summary>
	public interface IProgressMessaging
	{
		void SendMessage(MessageSeverity severity, string text);

		void SendMessageLocalised(MessageSeverity severity, LocalisedMessage message, string details);

		/// <summary>
		/// Begins stage <paramref name="stage"/> of <paramref name="maxStage"/> (0: a stage of its own).
		/// </summary>
		void SetStage(int stage, int maxStage, string name);

		/// <summary>
		/// Progress of the present stage, 0 to 1.
		/// </summary>
		void SetStageProgress(double progress);
	}
}
