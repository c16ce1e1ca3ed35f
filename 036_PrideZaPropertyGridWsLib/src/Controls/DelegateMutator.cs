/*
 * Adapts caller-supplied delegates to the mutator interfaces: IsEnabled defers to an optional
 * predicate, and OnInitialize turns the parameter-value pairs returned by a parameters delegate
 * into ModifyAll calls on a fresh output object.
 */
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Controls;
using PrideZa.PropertyGrid.Mutators;
using PrideZa.PropertyGrid.Presentation.Properties;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.PropertyGrid.WsLib.Controls
{
	public class DelegateMutator : IInitializePropertyMutator, IPropertyMutator
	{
		private readonly Func<IEnumerable<(IParameter parameter, object value)>> _parametersDelegate;

		private readonly Func<IPropertyServiceContext, bool> _isEnabled;

		/// <summary>
		/// parametersDelegate is required and throws ArgumentNullException when null; isEnabled may
		/// be null, in which case IsEnabled reports true for every context.
		/// </summary>
		public DelegateMutator(Func<IEnumerable<(IParameter, object)>> parametersDelegate, Func<IPropertyServiceContext, bool>? isEnabled = null)
		{
			if (parametersDelegate == null)
			{
				throw new ArgumentNullException("parametersDelegate");
			}
			_parametersDelegate = parametersDelegate;
			_isEnabled = isEnabled;
		}

		public bool IsEnabled(IPropertyServiceContext context)
		{
			return _isEnabled?.Invoke(context) ?? true;
		}

		/// <summary>
		/// The parameters delegate is invoked on every call, so the pairs may differ between
		/// initializations; an empty sequence yields an output with no modifications.
		/// </summary>
		public IPropertyMutatorOutput OnInitialize(IPropertyServiceContext context)
		{
			PropertyMutatorOutput propertyMutatorOutput = new PropertyMutatorOutput();
			IEnumerable<(IParameter, object)> enumerable = _parametersDelegate();
			if (enumerable.Any())
			{
				foreach (var item in enumerable)
				{
					IParameter item2 = item.Item1;
					object item3 = item.Item2;
					propertyMutatorOutput.ModifyAll(item2, item3);
				}
			}
			return propertyMutatorOutput;
		}
	}
}
