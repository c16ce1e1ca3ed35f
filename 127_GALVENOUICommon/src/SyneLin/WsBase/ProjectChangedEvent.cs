/*
 * Declares publish/subscribe event types built on the messenger's PubSubEvent base, each fixing
 * through its generic argument the payload type that publishers send and subscribers receive,
 * together with the argument classes that carry those payloads. Several events carry only a bool
 * payload.
 */
using PrideZa.Mvvm.Messenger;

namespace SyneLin.WsBase
{
	/// <summary>
	/// Wraps a view model of type T as the payload of ProjectChangedEvent&lt;T&gt;.
	/// </summary>
	public class ProjectChangedEventArg<T>
	{
		public ProjectChangedEventArg(T viewModel)
		{
			ViewModel = viewModel;
		}

		public T ViewModel
		{
			get;
			set;
		}
	}

	public class ProjectChangedEvent<T> : PubSubEvent<ProjectChangedEventArg<T>>
	{
		public ProjectChangedEvent() : base()
		{ }
	}

	public class SceneRegenerateEvent : PubSubEvent<bool>
	{
		public SceneRegenerateEvent() : base()
		{ }
	}

	public class SceneZoomAllEvent : PubSubEvent<bool>
	{
		public SceneZoomAllEvent() : base()
		{ }
	}

	// ST - Status type
	public class NavigatorEventArg<ST>
    {
		/// <summary>
		/// Only the old status is set here, and NewStatus keeps its default of 0.
		/// </summary>
		public NavigatorEventArg(int oldSt)
		{
			OldStatus = oldSt;
		}

		public NavigatorEventArg(int oldSt, int newSt)
		{
			OldStatus = oldSt;
			NewStatus = newSt;
		}

		public int OldStatus
		{
			get;
			set;
		}

		public int NewStatus
		{
			get;
			set;
		}
	}

	public class NavigatorEvent<ST> : PubSubEvent<NavigatorEventArg<ST>>
    {
		public NavigatorEvent() : base()
		{ }
	}

	public class GeometryChangedEvent : PubSubEvent<bool>
	{
		public GeometryChangedEvent() : base()
		{ }
	}

	// event arg - only string as editor name
	public class ExternModifyEvent : PubSubEvent<string>
	{
		public ExternModifyEvent() : base()
		{ }
	}

	public class GlobalActionEventArgument
    {
		/// <summary>
		/// Starts with null Data and IsCallBackEvent false; callers set these properties after
		/// construction when needed.
		/// </summary>
		public GlobalActionEventArgument(string command)
		{
			Command = command;
			Data = null;
			IsCallBackEvent = false;
		}


        public string Command { get; set; }

		public object Data { get; set; }

		public bool IsCallBackEvent { get; set; }
	}

	// global actions are actions needed to be executed by some other component
	public class GlobalActionEvent : PubSubEvent<GlobalActionEventArgument>
	{
		public GlobalActionEvent() : base()
		{ }
	}

	/// <summary>
	/// Shares its argument type with GlobalActionEvent, so one GlobalActionEventArgument instance
	/// can be published on either event.
	/// </summary>
	public class GlobalActionCallback : PubSubEvent<GlobalActionEventArgument>
	{
		public GlobalActionCallback() : base()
		{ }
	}

	public class UnitsSettingsChangedEvent : PubSubEvent<bool> 
	{
		public UnitsSettingsChangedEvent() : base()
		{ }
	}

	public class ApplicationPreferencesChangedEvent : PubSubEvent<bool>
	{
		public ApplicationPreferencesChangedEvent() : base()
		{ }
	}
}
