using System;
using System.Threading.Tasks;

namespace SolverMc {
	public enum UiResult {
		None,
		Ok,
		Cancel,
		Abort,
		Yes,
		No,
		Timeout
	}

	public enum UiButtons {
		Ok,
		OkCancel,
		AbortRetryIgnore,
		YesNo,
		YesNoCancel
	}

	public enum UiIcon {
		None,
		Information,
		Info = Information,
		Question,
		Warning,
		Error
	}

	/// <summary>
	/// Message dialogs of the solver manager. The window build puts its dialog service in
	/// Ui.Current; without a window the messages go to the error output.
	/// </summary>
	public interface IUiService {
		void Notify(string text, string title = null, UiIcon icon = UiIcon.Information);
		UiResult Show(string text, string title, UiButtons buttons = UiButtons.Ok, UiIcon icon = UiIcon.None, UiResult defaultResult = UiResult.None);
		UiResult Show(string text, string title, UiButtons buttons, UiIcon icon, TimeSpan timeout, UiResult onTimeout = UiResult.Ok);
		Task<UiResult> ShowAsync(string text, string title, UiButtons buttons = UiButtons.Ok, UiIcon icon = UiIcon.None, UiResult defaultResult = UiResult.None);
	}

	public static class Ui {
		public static IUiService Current { get; set; } = new ConsoleUiService();

		public static void Notify(string text, string title = null, UiIcon icon = UiIcon.Information) {
			Current.Notify(text, title, icon);
		}

		/// <summary>
		/// Without a window nobody can answer: the message is written to the error output and the
		/// default answer is taken (the given default, else Abort for AbortRetryIgnore and
		/// YesNoCancel, else OK; onTimeout when a timeout was given).
		/// </summary>
		public sealed class ConsoleUiService : IUiService {
			public void Notify(string text, string title = null, UiIcon icon = UiIcon.Information) {
				Write(text, title, icon);
			}

			public UiResult Show(string text, string title, UiButtons buttons = UiButtons.Ok, UiIcon icon = UiIcon.None, UiResult defaultResult = UiResult.None) {
				Write(text, title, icon);
				return defaultResult != UiResult.None ? defaultResult : DefaultFor(buttons);
			}

			public UiResult Show(string text, string title, UiButtons buttons, UiIcon icon, TimeSpan timeout, UiResult onTimeout = UiResult.Ok) {
				Write(text, title, icon);
				return onTimeout;
			}

			public Task<UiResult> ShowAsync(string text, string title, UiButtons buttons = UiButtons.Ok, UiIcon icon = UiIcon.None, UiResult defaultResult = UiResult.None) {
				return Task.FromResult(Show(text, title, buttons, icon, defaultResult));
			}

			static void Write(string text, string title, UiIcon icon) {
				Console.Error.WriteLine((icon == UiIcon.None ? string.Empty : icon.ToString() + ": ") + (string.IsNullOrEmpty(title) ? string.Empty : title + ": ") + text);
			}

			static UiResult DefaultFor(UiButtons buttons) {
				return buttons == UiButtons.AbortRetryIgnore || buttons == UiButtons.YesNoCancel ? UiResult.Abort : UiResult.Ok;
			}
		}
	}
}
