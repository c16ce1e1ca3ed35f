using System.Collections.Immutable;

namespace PrideZa.Store.States
{
    /// <summary>
    /// The state of a <see cref="CI.StructModel.Structure.IConcreteWall"/>
	/// </summary>
    public class ConcreteWallState
    {
        /// <summary>
        ///  Is the ConcreteWall dirty (has been modified).
        /// </summary>
        public bool IsDirty { get; }

        /// <summary>
        ///  Are the connections around ConcreteWall configured.
        /// </summary>
        public bool IsConfigured { get; }

        /// <summary>
        /// Immutable: a change creates a new state through the With methods.
        /// </summary>
        public ConcreteWallState(bool isDirty, bool isConfigured)
        {
            IsDirty = isDirty;
            IsConfigured = isConfigured;
        }

        /// <summary>
        /// Returns a copy with only the dirty flag replaced; the instance itself stays unchanged.
        /// </summary>
        public ConcreteWallState WithIsDirty(bool isDirty)
        {
            return new ConcreteWallState(isDirty, IsConfigured);
        }

        public ConcreteWallState WithConfigured(bool isConfigured)
        {
            return new ConcreteWallState(IsDirty, isConfigured);
        }
    }

    /// <summary>
    /// Store concrete wall states by key <see cref="CI.DataModel.IModelItem.Id"/>
    /// </summary>
    public class ConcreteWallStates
    {
        /// <summary>
        /// Immutable map, so a change builds a new ConcreteWallStates through WithItems.
        /// </summary>
        public ImmutableDictionary<int, ConcreteWallState> Items { get; }

        public ConcreteWallStates()
        {
            // Starts with no walls, never with null items.
            Items = ImmutableDictionary<int, ConcreteWallState>.Empty;
        }

        public ConcreteWallStates(ImmutableDictionary<int, ConcreteWallState> items)
        {
            Items = items;
        }

        public ConcreteWallStates WithItems(ImmutableDictionary<int, ConcreteWallState> items)
        {
            return new ConcreteWallStates(items);
        }
    }
}
