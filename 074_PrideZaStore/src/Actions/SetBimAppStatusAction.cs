/*
 * Redux action that reports whether the BIM application is connected, fixed at construction and
 * shown by ToString.
 */
using Redux;

namespace PrideZa.Store.Actions
{
    public sealed class SetBimAppStatusAction : IAction
    {
        public SetBimAppStatusAction(bool bimConnected)
        {
            IsBimConnected = bimConnected;
        }

        public bool IsBimConnected { get; }

        public override string ToString()
        {
            return $"BIM connected: {IsBimConnected}";
        }
    }
}
