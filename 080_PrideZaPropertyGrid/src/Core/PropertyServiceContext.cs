/*
 * Bundles one State, a change scope and a data-access service into a single context object.
 * Objects, Properties and ObjectData read straight from the shared State on each access, so they
 * show its current contents. List, Get and Set forward their arguments unchanged to the
 * data-access service.
 */
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataAccess;
using System.Collections.Generic;

namespace PrideZa.PropertyGrid.Core
{
	internal class PropertyServiceContext : IPropertyServiceContextUnsafe
	{
		private readonly State _state;
		private readonly IPropertyChangeScope _scope;
		private readonly IDataAccessService _dataAccessService;

		public IReadOnlyList<object> Objects => _state.Objects;

		public IReadOnlyDictionary<Property, PropertyState> Properties => _state.Properties;

		public IReadOnlyList<ObjectData> ObjectData => _state.ObjectData;

		public IPropertyChangeScope Scope => _scope;

		public IDataAccessService DataAccessService => _dataAccessService;

		/// <summary>
		/// Gives code in the same assembly the concrete State, beyond the read-only views above.
		/// </summary>
		internal State State => _state;

		internal PropertyServiceContext(State state, IPropertyChangeScope scope, IDataAccessService dataAccessContext)
		{
			_state = state;
			_scope = scope;
			_dataAccessService = dataAccessContext;
		}

		public IReadOnlyCollection<Property> List(DataType type)
		{
			return _dataAccessService.List(type);
		}

		public object? Get(object instance, Property property)
		{
			return _dataAccessService.Get(instance, property);
		}

		/// <summary>
		/// Returns the service's result as-is; this method does not update _state.
		/// </summary>
		public SetResult Set(object instance, Property property, object? value)
		{
			return _dataAccessService.Set(instance, property, value);
		}
	}
}
