using SyneLin.OpenModel.Message;

namespace SyneLin.ConnectionHelper
{
	/// <summary>
	/// What the connection project manager hands a link when it calls it back: which procedure it
	/// runs (a new item, an update, a check ...), the progress to report to, whether the parts of
	/// the connection are read again, and the open project the link works in (null: the link makes
	/// its own).
	/// </summary>
	public class CallerManager
	{
		public TypeOfPrecedure TypeOfPrecedure { get; set; }

		public IDEAProgress IDEAProgress { get; set; }

		public bool ReInputParts { get; set; }

		public SyneLin.IIdeaProject IdeaProject { get; set; }
	}

	/// <summary>
	/// The procedures the project manager runs through a link (the names its callers set; no line
	/// gives their numbers).
	/// </summary>
	public enum TypeOfPrecedure
	{
		New,
		open,
		CreateNew,
		Update,
		NewFromCheckBot,
		UpdateFromCheckBot,
		DesignCheck,
		RunThisModel,
		SelectionRun,
		ReloadSetting,
		ProvidePropVariable,
	}
}
