using System;
using System.Windows.Input;

namespace PrideZa.Mvvm.Command
{
	/// <summary>
	/// A command of a view model: runs its action when it can (no can-execute function: always).
	/// </summary>
	public class DelegateCommand : ICommand
	{
		private readonly Action execute;
		private readonly Func<bool> canExecute;

		public DelegateCommand(Action execute, Func<bool> canExecute = null)
		{
			this.execute = execute ?? throw new ArgumentNullException(nameof(execute));
			this.canExecute = canExecute;
		}

		public event EventHandler CanExecuteChanged;

		public bool CanExecute(object parameter)
		{
			return canExecute == null || canExecute();
		}

		public void Execute(object parameter)
		{
			execute();
		}

		/// <summary>Tells the bound controls to ask CanExecute again.</summary>
		public void RaiseCanExecuteChanged()
		{
			CanExecuteChanged?.Invoke(this, EventArgs.Empty);
		}
	}

	/// <summary>
	/// A command of a view model that takes a parameter of type T.
	/// </summary>
	public class DelegateCommand<T> : ICommand
	{
		private readonly Action<T> execute;
		private readonly Func<T, bool> canExecute;

		public DelegateCommand(Action<T> execute, Func<T, bool> canExecute = null)
		{
			this.execute = execute ?? throw new ArgumentNullException(nameof(execute));
			this.canExecute = canExecute;
		}

		public event EventHandler CanExecuteChanged;

		public bool CanExecute(object parameter)
		{
			return canExecute == null || canExecute(Cast(parameter));
		}

		public void Execute(object parameter)
		{
			execute(Cast(parameter));
		}

		/// <summary>Tells the bound controls to ask CanExecute again.</summary>
		public void RaiseCanExecuteChanged()
		{
			CanExecuteChanged?.Invoke(this, EventArgs.Empty);
		}

		private static T Cast(object parameter)
		{
			return parameter == null ? default : (T)parameter;
		}
	}

	/// <summary>
	/// Base of commands written as classes: always executable unless CanExecute is overridden.
	/// </summary>
	public abstract class CommandBase : ICommand
	{
		public event EventHandler CanExecuteChanged;

		public virtual bool CanExecute(object parameter)
		{
			return true;
		}

		public abstract void Execute(object parameter);

		/// <summary>Tells the bound controls to ask CanExecute again.</summary>
		public void RaiseCanExecuteChanged()
		{
			CanExecuteChanged?.Invoke(this, EventArgs.Empty);
		}
	}
}
