// Stands in for Prism.Commands.DelegateCommand of Prism.Core: a command running an action when its
// can-execute function allows.
using System;
using System.Windows.Input;

namespace Prism.Commands
{
	public class DelegateCommand : ICommand
	{
		private readonly Action executeMethod;
		private readonly Func<bool> canExecuteMethod;

		public DelegateCommand(Action executeMethod)
			: this(executeMethod, () => true)
		{
		}

		public DelegateCommand(Action executeMethod, Func<bool> canExecuteMethod)
		{
			this.executeMethod = executeMethod ?? throw new ArgumentNullException(nameof(executeMethod));
			this.canExecuteMethod = canExecuteMethod ?? throw new ArgumentNullException(nameof(canExecuteMethod));
		}

		public event EventHandler CanExecuteChanged;

		public bool CanExecute(object parameter) => canExecuteMethod();

		public void Execute(object parameter) => executeMethod();

		public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
	}
}
