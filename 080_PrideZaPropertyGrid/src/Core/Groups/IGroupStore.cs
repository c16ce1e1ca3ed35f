using System;
using PrideZa.PropertyGrid.Common;

namespace PrideZa.PropertyGrid.Core.Groups
{
    /// <summary>
    /// The state of one group and what can be done with it.
    /// </summary>
    public interface IGroupStore : IObservable<GroupState>
    {
        GroupState State { get; }

        IGroupActions Actions { get; }
    }

    public interface IGroupActions
    {
        void SetCollapsed(bool isCollapsed);
    }
}
