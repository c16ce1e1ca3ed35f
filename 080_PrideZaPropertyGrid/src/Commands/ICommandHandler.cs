using System;
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.PropertyGrid.Commands
{
    /// <summary>
    /// Handles the commands the presenters invoke; it may answer through onReply.
    /// </summary>
    public interface ICommandHandler
    {
        void HandleCommand(Command command, object payload, Action<CommandReply> onReply, CancellationToken cancellationToken);
    }

    /// <summary>
    /// A command handler that delegates are registered to, one per command.
    /// </summary>
    public interface IDelegateCommandHandler
    {
        IDelegateCommandHandler Register(Command command, Action handler);

        IDelegateCommandHandler Register(Command command, Action<object> handler);

        IDelegateCommandHandler Register<TPayload>(Command<TPayload> command, Action<TPayload> handler);

        IDelegateCommandHandler Register<T1, T2>(Command<(T1, T2)> command, Action<T1, T2> handler);

        IDelegateCommandHandler Register<T1, T2, T3>(Command<(T1, T2, T3)> command, Action<T1, T2, T3> handler);

        IDelegateCommandHandler Register<T1, T2, T3, T4>(Command<(T1, T2, T3, T4)> command, Action<T1, T2, T3, T4> handler);

        IDelegateCommandHandler Register<T1, T2, T3, T4, T5>(Command<(T1, T2, T3, T4, T5)> command, Action<T1, T2, T3, T4, T5> handler);

        IDelegateCommandHandler Register<T1, T2, T3, T4, T5, T6>(Command<(T1, T2, T3, T4, T5, T6)> command, Action<T1, T2, T3, T4, T5, T6> handler);

        IDelegateCommandHandler Register<T1, T2, T3, T4, T5, T6, T7>(Command<(T1, T2, T3, T4, T5, T6, T7)> command, Action<T1, T2, T3, T4, T5, T6, T7> handler);

        IDelegateCommandHandler Register<TReply>(Command command, Func<TReply> handler);

        IDelegateCommandHandler Register<TReply>(Command command, Func<Task<TReply>> handler);

        IDelegateCommandHandler Register<TPayload>(Command<TPayload> command, Func<TPayload, Task> handler);

        IDelegateCommandHandler Register<TPayload, TReply>(Command<TPayload, TReply> command, Func<TPayload, TReply> handler);

        IDelegateCommandHandler Register<TPayload, TReply>(Command<TPayload, TReply> command, Func<TPayload, Task<TReply>> handler);

        IDelegateCommandHandler Register<T1, T2, TReply>(Command<(T1, T2), TReply> command, Func<T1, T2, TReply> handler);

        IDelegateCommandHandler Register<T1, T2, TReply>(Command<(T1, T2), TReply> command, Func<T1, T2, Task<TReply>> handler);

        IDelegateCommandHandler Register<T1, T2, T3, TReply>(Command<(T1, T2, T3), TReply> command, Func<T1, T2, T3, TReply> handler);

        IDelegateCommandHandler Register<T1, T2, T3, TReply>(Command<(T1, T2, T3), TReply> command, Func<T1, T2, T3, Task<TReply>> handler);

        IDelegateCommandHandler Register<T1, T2, T3, T4, TReply>(Command<(T1, T2, T3, T4), TReply> command, Func<T1, T2, T3, T4, TReply> handler);

        IDelegateCommandHandler Register<T1, T2, T3, T4, TReply>(Command<(T1, T2, T3, T4), TReply> command, Func<T1, T2, T3, T4, Task<TReply>> handler);

        IDelegateCommandHandler Register<T1, T2, T3, T4, T5, TReply>(Command<(T1, T2, T3, T4, T5), TReply> command, Func<T1, T2, T3, T4, T5, TReply> handler);

        IDelegateCommandHandler Register<T1, T2, T3, T4, T5, TReply>(Command<(T1, T2, T3, T4, T5), TReply> command, Func<T1, T2, T3, T4, T5, Task<TReply>> handler);

        IDelegateCommandHandler Register<T1, T2, T3, T4, T5, T6, TReply>(Command<(T1, T2, T3, T4, T5, T6), TReply> command, Func<T1, T2, T3, T4, T5, T6, TReply> handler);

        IDelegateCommandHandler Register<T1, T2, T3, T4, T5, T6, TReply>(Command<(T1, T2, T3, T4, T5, T6), TReply> command, Func<T1, T2, T3, T4, T5, T6, Task<TReply>> handler);

        IDelegateCommandHandler Register<T1, T2, T3, T4, T5, T6, T7, TReply>(Command<(T1, T2, T3, T4, T5, T6, T7), TReply> command, Func<T1, T2, T3, T4, T5, T6, T7, TReply> handler);

        IDelegateCommandHandler Register<T1, T2, T3, T4, T5, T6, T7, TReply>(Command<(T1, T2, T3, T4, T5, T6, T7), TReply> command, Func<T1, T2, T3, T4, T5, T6, T7, Task<TReply>> handler);

    }
}
