using System.Windows;
using GALVENO.UI.Common.Events;
using PrideZa.AppErrorHandler.Interfaces;
using PrideZa.Mvvm.Messenger;
using Prism.Services.Dialogs;

#nullable enable

namespace GALVENO.UI.Common.Mvvm
{

	/// <summary>
	/// Base class for status bar view models.
	/// </summary>
	public class StatusBarViewModelBase : ViewModelBase
	{
		private string? message;
		private TimeSpan? showDuration = TimeSpan.FromSeconds(1);
		public StatusBarViewModelBase(IEventAggregator ea) : base(null, null)
		{
			// Runs on the UI thread because the setters raise change notifications for bound
			// views.
			ea.GetEvent<StatusMessageEvent>().Subscribe(sm =>
			{
				// A non-positive duration becomes -1 ms, meaning shown forever; for example 3
				// gives 3 s.
				ShowDuration = sm.ShowDuration > 0 ? TimeSpan.FromSeconds(sm.ShowDuration) : TimeSpan.FromMilliseconds(-1);
				// The duration is set first, so a view reacting to the new message already sees
				// its duration.
				Message = sm.Message;
			}, ThreadOption.UIThread);
		}

		/// <summary>
		/// Gets or sets a message which is shown in UI.
		/// </summary>
		public string? Message
		{
			get => message;
			set
			{
				// Raises even when the text is unchanged, so repeating a message notifies the view
				// again.
				message = value;
				RaisePropertyChanged(nameof(Message));
			}
		}

		/// <summary>
		/// The time period the <see cref="Message"/> is shown in UI. TimeSpan.FromMilliseconds(-1) means always=Forever.
		/// </summary>
		public TimeSpan? ShowDuration
		{
			get { return showDuration; }
			set
			{
				// Goes through the validating SetProperty, so a rule for ShowDuration can reject
				// the value.
				SetProperty(ref showDuration, value);
			}
		}
	}
}
