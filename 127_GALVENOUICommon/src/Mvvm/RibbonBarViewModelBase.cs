using PrideZa.Mvvm.Vm;
using System.Runtime.CompilerServices;

namespace GALVENO.UI.Common.Mvvm;
#nullable enable

/// <summary>
/// Represent DataContext for RibbonBarBA.xaml
/// </summary>
public abstract class RibbonBarViewModelBase : BindableBase
{
	/// <summary>
	/// Constructor for base class
	/// </summary>
	protected RibbonBarViewModelBase()
	{
	}
}
