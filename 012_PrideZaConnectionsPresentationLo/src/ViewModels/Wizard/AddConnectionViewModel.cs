/*
 * Backs the wizard's three add buttons: blank design, blank model and selected design. Each
 * command runs an async action through HandleAddActionAsync. That method asks the settings
 * provider for a new settings object, passes it to the action and calls the finish callback.
 * Errors go to the error handler instead. The blank-design and selected-design actions both take
 * the design item from the settings and resolve its template before calling the matching handler
 * method. The blank-model action passes only the settings. Each action logs a navigation click
 * event before doing anything else.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using PrideZa.AppErrorHandler.Interfaces;
using PrideZa.ConDesignProposer.Common;
using PrideZa.Connections.PresentationLogic.Helpers;
using PrideZa.ConnectionChecks.Service;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.UserEvents;
using SyneLin.Connections.Data;
using PrideZa.Mvvm.Command;
using PrideZa.Mvvm.Vm;

namespace PrideZa.Connections.PresentationLogic.ViewModels.Wizard
{
	internal class AddConnectionViewModel : BindableBase, IAddConnectionViewModel
	{
		private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("presentationlogic.viewmodels.wizard.addconnectionviewmodel", LoggerCreationOptions.Debug);

		private readonly IAddConnectionHandler addConnectionHandler;

		private readonly IConnectionTemplateGetter connectionTemplateGetter;

		private readonly IErrorHandler errorHandler;

		private readonly IAddConnectionSettingsProvider settingsProvider;

		private readonly Action onFinishedCallback;

		public ICommand CreateBlankDesignCommand { get; }

		public ICommand CreateBlankModelCommand { get; }

		public ICommand CreateSelectedDesignCommand { get; }

		/// <summary>
		/// Set to true while an add action runs and reset in the finally block, so it returns to
		/// false after success or failure.
		/// </summary>
		public bool IsAdding { get; set; }

		public AddConnectionViewModel(IAddConnectionHandler addConnectionHandler, IConnectionTemplateGetter connectionTemplateGetter, IErrorHandler errorHandler, IAddConnectionSettingsProvider settingsProvider, Action onFinishedCallback)
		{
			this.addConnectionHandler = addConnectionHandler;
			this.connectionTemplateGetter = connectionTemplateGetter;
			this.errorHandler = errorHandler;
			this.settingsProvider = settingsProvider;
			this.onFinishedCallback = onFinishedCallback;
			// The async lambdas are fire-and-forget from the command's view, so
			// HandleAddActionAsync must catch the exceptions itself.
			CreateBlankDesignCommand = new DelegateCommand(async delegate
			{
				await CreateBlankDesignAsync();
			});
			CreateBlankModelCommand = new DelegateCommand(async delegate
			{
				await CreateBlankModelAsync();
			});
			CreateSelectedDesignCommand = new DelegateCommand(async delegate
			{
				await CreateSelectedDesignAsync();
			});
		}

		private async Task CreateBlankDesignAsync()
		{
			await HandleAddActionAsync(async delegate(IAddConnectionSettings settings)
			{
				ideaLogger.LogEventInformation(new NavigationClickEvent("Create blank design", "button"));
				IConDesignItem connectionDesignItem = settings.ConnectionDesignItem;
				ConnectionTemplate template = connectionTemplateGetter.GetTemplate(connectionDesignItem);
				await addConnectionHandler.CreateBlankDesignAsync(connectionDesignItem, template, settings);
			});
		}

		private async Task CreateBlankModelAsync()
		{
			await HandleAddActionAsync(async delegate(IAddConnectionSettings settings)
			{
				ideaLogger.LogEventInformation(new NavigationClickEvent("Create blank model", "button"));
				await addConnectionHandler.CreateBlankModelAsync(settings);
			});
		}

		private async Task CreateSelectedDesignAsync()
		{
			await HandleAddActionAsync(async delegate(IAddConnectionSettings settings)
			{
				ideaLogger.LogEventInformation(new NavigationClickEvent("Create selected design", "button"));
				IConDesignItem connectionDesignItem = settings.ConnectionDesignItem;
				ConnectionTemplate template = connectionTemplateGetter.GetTemplate(connectionDesignItem);
				await addConnectionHandler.CreateSelectedDesignAsync(connectionDesignItem, template, settings);
			});
		}

		/// <summary>
		/// Sets IsAdding first, then creates settings, runs the action and finally calls the
		/// callback. A throw at any of these steps skips the callback and reaches the catch block.
		/// </summary>
		private async Task HandleAddActionAsync(Func<IAddConnectionSettings, Task> action)
		{
			try
			{
				IsAdding = true;
				// A new settings object is created for every click, so no two actions share
				// settings.
				IAddConnectionSettings obj = settingsProvider.CreateSettings();
				await action(obj);
				// Runs only when the action completes without throwing. The null-conditional call
				// lets a caller pass no callback.
				onFinishedCallback?.Invoke();
			}
			catch (Exception ex)
			{
				// The exception is logged through the class logger with a fixed message.
				await errorHandler?.HandleErrorAsync(ideaLogger, ex, "Failed to add connection", null);
			}
			finally
			{
				IsAdding = false;
			}
		}
	}
}
