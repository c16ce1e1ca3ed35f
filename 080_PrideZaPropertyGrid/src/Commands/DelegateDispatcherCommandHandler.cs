/*
 * Dispatches commands to delegates held in one map keyed by Command; registering the same command
 * again replaces the earlier handler. Each Register overload adapts a user delegate into the
 * single Handler shape: object payload in, ValueTask of CommandReply out. The overloads cover no
 * payload, object, typed, or tuple payloads unpacked into separate arguments, sync or
 * Task-returning, with or without a reply. HandleCommand runs the handler and passes an
 * already-completed reply to onReply at once. Otherwise it delivers the reply through a
 * continuation on the caller's synchronization context.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Commands
{
    public class DelegateDispatcherCommandHandler : ICommandHandler, IDelegateCommandHandler
    {
        /// <summary>
        /// Keys use Command's equality; every Register overload writes into this one map.
        /// </summary>
        private readonly Dictionary<Command, Handler> _handlers = new Dictionary<Command, Handler>();

        public void HandleCommand(Command command, object payload, Action<CommandReply> onReply, CancellationToken cancellationToken)
        {
            Ensure.NotNull(command, nameof(command));

            // A command with no registered handler is ignored and onReply is never called.
            if (_handlers.TryGetValue(command, out var handler))
            {
                // The handler starts on the calling thread; anything it throws before returning,
                // such as a null-payload ArgumentNullException, propagates to the caller of
                // HandleCommand.
                ValueTask<CommandReply> replyAsync = handler(payload);
                // The default ValueTask returned by Action-style handlers counts as completed, so
                // those reply with default(CommandReply) synchronously.
                if (replyAsync.IsCompletedSuccessfully)
                {
                    onReply(replyAsync.Result);
                }
                else
                {
                    // TaskScheduler.FromCurrentSynchronizationContext throws
                    // InvalidOperationException when the calling thread has no synchronization
                    // context. If the token is cancelled first, the continuation is cancelled and
                    // onReply is not called. If the handler's task faulted, reading x.Result
                    // throws inside the continuation instead of calling onReply.
                    replyAsync
                        .AsTask()
                        .ContinueWith(
                            x => onReply(x.Result),
                            cancellationToken,
                            TaskContinuationOptions.None,
                            TaskScheduler.FromCurrentSynchronizationContext());
                }
            }
        }

        /// <summary>
        /// The payload is ignored entirely, so any payload including null is accepted.
        /// </summary>
        public IDelegateCommandHandler Register(Command command, Action handler)
        {
            Ensure.NotNull(command, nameof(command));
            Ensure.NotNull(handler, nameof(handler));

            // NOTE: the command handler registration is not thread safe!
            _handlers[command] = (payload) =>
            {
                handler();
                return default;
            };

            return this;
        }

        /// <summary>
        /// The null check in RegisterInternal means a null payload is rejected at dispatch, not
        /// here.
        /// </summary>
        public IDelegateCommandHandler Register(Command command, Action<object> handler)
        {
            Ensure.NotNull(command, nameof(command));
            Ensure.NotNull(handler, nameof(handler));

            RegisterInternal(command, payload => handler(payload));

            return this;
        }

        public IDelegateCommandHandler Register<TPayload>(Command<TPayload> command, Action<TPayload> handler)
        {
            Ensure.NotNull(command, nameof(command));
            Ensure.NotNull(handler, nameof(handler));

            // Exact Type equality: a command whose PayloadType is a base or derived type of
            // TPayload is rejected at registration.
            if (command.PayloadType != typeof(TPayload))
            {
                throw new ArgumentException("Payload type does not match the handler payload type");
            }

            // The cast happens at dispatch; a payload of another runtime type throws
            // InvalidCastException. Null is refused earlier even if TPayload allows it.
            RegisterInternal(command, payload => handler((TPayload)payload));

            return this;
        }

        /// <summary>
        /// The tuple overloads skip argument checks. The payload must implement ITuple, which
        /// ValueTuple does, and elements are cast by position; for Command&lt;(int, string)&gt;,
        /// payload (3, "a") calls handler(3, "a"). A null element cast to a value-type parameter
        /// throws NullReferenceException.
        /// </summary>
        public IDelegateCommandHandler Register<T1, T2>(Command<(T1, T2)> command, Action<T1, T2> handler)
        {
            RegisterInternal(command, payload =>
            {
                // A payload that is not an ITuple throws InvalidCastException here, when the
                // command is dispatched.
                var args = (System.Runtime.CompilerServices.ITuple)payload;
                handler((T1)args[0]!, (T2)args[1]!);
            });
            return this;
        }

        /// <summary>
        /// Same unpacking for three elements, indices 0 to 2.
        /// </summary>
        public IDelegateCommandHandler Register<T1, T2, T3>(Command<(T1, T2, T3)> command, Action<T1, T2, T3> handler)
        {
            RegisterInternal(command, payload =>
            {
                var args = (System.Runtime.CompilerServices.ITuple)payload;
                handler((T1)args[0]!, (T2)args[1]!, (T3)args[2]!);
            });
            return this;
        }
        public IDelegateCommandHandler Register<T1, T2, T3, T4>(Command<(T1, T2, T3, T4)> command, Action<T1, T2, T3, T4> handler)
        {
            RegisterInternal(command, payload =>
            {
                var args = (System.Runtime.CompilerServices.ITuple)payload;
                handler((T1)args[0]!, (T2)args[1]!, (T3)args[2]!, (T4)args[3]!);
            });
            return this;
        }
        public IDelegateCommandHandler Register<T1, T2, T3, T4, T5>(Command<(T1, T2, T3, T4, T5)> command, Action<T1, T2, T3, T4, T5> handler)
        {
            RegisterInternal(command, payload =>
            {
                var args = (System.Runtime.CompilerServices.ITuple)payload;
                handler((T1)args[0]!, (T2)args[1]!, (T3)args[2]!, (T4)args[3]!, (T5)args[4]!);
            });
            return this;
        }
        public IDelegateCommandHandler Register<T1, T2, T3, T4, T5, T6>(Command<(T1, T2, T3, T4, T5, T6)> command, Action<T1, T2, T3, T4, T5, T6> handler)
        {
            RegisterInternal(command, payload =>
            {
                var args = (System.Runtime.CompilerServices.ITuple)payload;
                handler((T1)args[0]!, (T2)args[1]!, (T3)args[2]!, (T4)args[3]!, (T5)args[4]!, (T6)args[5]!);
            });
            return this;
        }
        /// <summary>
        /// Seven elements is the largest arity offered; indices 0 to 6 map to T1 to T7 in order.
        /// </summary>
        public IDelegateCommandHandler Register<T1, T2, T3, T4, T5, T6, T7>(Command<(T1, T2, T3, T4, T5, T6, T7)> command, Action<T1, T2, T3, T4, T5, T6, T7> handler)
        {
            RegisterInternal(command, payload =>
            {
                var args = (System.Runtime.CompilerServices.ITuple)payload;
                handler((T1)args[0]!, (T2)args[1]!, (T3)args[2]!, (T4)args[3]!, (T5)args[4]!, (T6)args[5]!, (T7)args[6]!);
            });
            return this;
        }

        /// <summary>
        /// Unlike the Action overloads, there are no null checks on command or handler here. The
        /// payload is ignored, and the result is wrapped in an already-completed ValueTask.
        /// </summary>
        public IDelegateCommandHandler Register<TReply>(Command command, Func<TReply> handler)
        {
            // NOTE: the command handler registration is not thread safe!
            _handlers[command] = (payload) =>
            {
                return new ValueTask<CommandReply>(new CommandReply(handler()));
            };

            return this;
        }

        /// <summary>
        /// ContinueWith without a scheduler runs on TaskScheduler.Current, and the wrapping task
        /// completes only after that continuation runs. So HandleCommand may take its asynchronous
        /// path even when the handler's task is already done. A faulted handler task makes x.Result
        /// throw, faulting the wrapper.
        /// </summary>
        public IDelegateCommandHandler Register<TReply>(Command command, Func<Task<TReply>> handler)
        {
            // NOTE: the command handler registration is not thread safe!
            _handlers[command] = (payload) =>
            {
                return new ValueTask<CommandReply>(handler().ContinueWith(x => new CommandReply(x.Result)));
            };

            return this;
        }

        /// <summary>
        /// The continuation never reads x. The reply is default(CommandReply) whether the task ran
        /// to completion, faulted or was cancelled. The payload is cast without a null check.
        /// </summary>
        public IDelegateCommandHandler Register<TPayload>(Command<TPayload> command, Func<TPayload, Task> handler)
        {
            // NOTE: the command handler registration is not thread safe!
            _handlers[command] = (payload) =>
            {
                return new ValueTask<CommandReply>(handler((TPayload)payload).ContinueWith(x => default(CommandReply)));
            };

            return this;
        }

        /// <summary>
        /// Synchronous typed reply; the payload cast can throw InvalidCastException at dispatch.
        /// </summary>
        public IDelegateCommandHandler Register<TPayload, TReply>(Command<TPayload, TReply> command, Func<TPayload, TReply> handler)
        {
            // NOTE: the command handler registration is not thread safe!
            _handlers[command] = (payload) =>
            {
                return new ValueTask<CommandReply>(new CommandReply(handler((TPayload)payload)));
            };

            return this;
        }

        /// <summary>
        /// Asynchronous counterpart; the reply is produced by a continuation, as in the
        /// payload-less Task overload.
        /// </summary>
        public IDelegateCommandHandler Register<TPayload, TReply>(Command<TPayload, TReply> command, Func<TPayload, Task<TReply>> handler)
        {
            // NOTE: the command handler registration is not thread safe!
            _handlers[command] = (payload) =>
            {
                return new ValueTask<CommandReply>(handler((TPayload)payload).ContinueWith(x => new CommandReply(x.Result)));
            };

            return this;
        }

        /// <summary>
        /// Tuple payload with a synchronous reply. The trailing ! only silences nullability
        /// warnings, so a null result still reaches CommandReply.
        /// </summary>
        public IDelegateCommandHandler Register<T1, T2, TReply>(Command<(T1, T2), TReply> command, Func<T1, T2, TReply> handler)
        {
            RegisterInternalReply(
                command,
                x =>
                {
                    var args = (System.Runtime.CompilerServices.ITuple)x;
                    return handler((T1)args[0]!, (T2)args[1]!)!;
                });
            return this;
        }

        /// <summary>
        /// TReply is given explicitly because it cannot be inferred from the lambda's return type.
        /// </summary>
        public IDelegateCommandHandler Register<T1, T2, TReply>(Command<(T1, T2), TReply> command, Func<T1, T2, Task<TReply>> handler)
        {
            RegisterInternalReplyAsync<TReply>(
                command,
                x =>
                {
                    var args = (System.Runtime.CompilerServices.ITuple)x;
                    return handler((T1)args[0]!, (T2)args[1]!);
                });
            return this;
        }

        /// <summary>
        /// Same pattern as the two-element reply overload, with three tuple elements.
        /// </summary>
        public IDelegateCommandHandler Register<T1, T2, T3, TReply>(Command<(T1, T2, T3), TReply> command, Func<T1, T2, T3, TReply> handler)
        {
            RegisterInternalReply(
                command,
                x =>
                {
                    var args = (System.Runtime.CompilerServices.ITuple)x;
                    return handler((T1)args[0]!, (T2)args[1]!, (T3)args[2]!)!;
                });
            return this;
        }

        public IDelegateCommandHandler Register<T1, T2, T3, TReply>(Command<(T1, T2, T3), TReply> command, Func<T1, T2, T3, Task<TReply>> handler)
        {
            RegisterInternalReplyAsync<TReply>(
                command,
                x =>
                {
                    var args = (System.Runtime.CompilerServices.ITuple)x;
                    return handler((T1)args[0]!, (T2)args[1]!, (T3)args[2]!);
                });
            return this;
        }

        /// <summary>
        /// Four-element tuple, synchronous reply.
        /// </summary>
        public IDelegateCommandHandler Register<T1, T2, T3, T4, TReply>(Command<(T1, T2, T3, T4), TReply> command, Func<T1, T2, T3, T4, TReply> handler)
        {
            RegisterInternalReply(
                command,
                x =>
                {
                    var args = (System.Runtime.CompilerServices.ITuple)x;
                    return handler((T1)args[0]!, (T2)args[1]!, (T3)args[2]!, (T4)args[3]!)!;
                });
            return this;
        }

        public IDelegateCommandHandler Register<T1, T2, T3, T4, TReply>(Command<(T1, T2, T3, T4), TReply> command, Func<T1, T2, T3, T4, Task<TReply>> handler)
        {
            RegisterInternalReplyAsync<TReply>(
                command,
                x =>
                {
                    var args = (System.Runtime.CompilerServices.ITuple)x;
                    return handler((T1)args[0]!, (T2)args[1]!, (T3)args[2]!, (T4)args[3]!);
                });
            return this;
        }
        
        /// <summary>
        /// Five-element tuple, synchronous reply.
        /// </summary>
        public IDelegateCommandHandler Register<T1, T2, T3, T4, T5, TReply>(Command<(T1, T2, T3, T4, T5), TReply> command, Func<T1, T2, T3, T4, T5, TReply> handler)
        {
            RegisterInternalReply(
                command,
                x =>
                {
                    var args = (System.Runtime.CompilerServices.ITuple)x;
                    return handler((T1)args[0]!, (T2)args[1]!, (T3)args[2]!, (T4)args[3]!, (T5)args[4]!)!;
                });
            return this;
        }

        public IDelegateCommandHandler Register<T1, T2, T3, T4, T5, TReply>(Command<(T1, T2, T3, T4, T5), TReply> command, Func<T1, T2, T3, T4, T5, Task<TReply>> handler)
        {
            RegisterInternalReplyAsync<TReply>(
                command,
                x =>
                {
                    var args = (System.Runtime.CompilerServices.ITuple)x;
                    return handler((T1)args[0]!, (T2)args[1]!, (T3)args[2]!, (T4)args[3]!, (T5)args[4]!);
                });
            return this;
        }
        
        /// <summary>
        /// Six-element tuple, synchronous reply.
        /// </summary>
        public IDelegateCommandHandler Register<T1, T2, T3, T4, T5, T6, TReply>(Command<(T1, T2, T3, T4, T5, T6), TReply> command, Func<T1, T2, T3, T4, T5, T6, TReply> handler)
        {
            RegisterInternalReply(
                command,
                x =>
                {
                    var args = (System.Runtime.CompilerServices.ITuple)x;
                    return handler((T1)args[0]!, (T2)args[1]!, (T3)args[2]!, (T4)args[3]!, (T5)args[4]!, (T6)args[5]!)!;
                });
            return this;
        }

        public IDelegateCommandHandler Register<T1, T2, T3, T4, T5, T6, TReply>(Command<(T1, T2, T3, T4, T5, T6), TReply> command, Func<T1, T2, T3, T4, T5, T6, Task<TReply>> handler)
        {
            RegisterInternalReplyAsync<TReply>(
                command,
                x =>
                {
                    var args = (System.Runtime.CompilerServices.ITuple)x;
                    return handler((T1)args[0]!, (T2)args[1]!, (T3)args[2]!, (T4)args[3]!, (T5)args[4]!, (T6)args[5]!);
                });
            return this;
        }

        /// <summary>
        /// Seven-element tuple, synchronous reply; the largest reply arity offered.
        /// </summary>
        public IDelegateCommandHandler Register<T1, T2, T3, T4, T5, T6, T7, TReply>(Command<(T1, T2, T3, T4, T5, T6, T7), TReply> command, Func<T1, T2, T3, T4, T5, T6, T7, TReply> handler)
        {
            RegisterInternalReply(
                command,
                x =>
                {
                    var args = (System.Runtime.CompilerServices.ITuple)x;
                    return handler((T1)args[0]!, (T2)args[1]!, (T3)args[2]!, (T4)args[3]!, (T5)args[4]!, (T6)args[5]!, (T7)args[6]!)!;
                });
            return this;
        }

        /// <summary>
        /// Seven-element tuple with a Task reply, delivered through RegisterInternalReplyAsync.
        /// </summary>
        public IDelegateCommandHandler Register<T1, T2, T3, T4, T5, T6, T7, TReply>(Command<(T1, T2, T3, T4, T5, T6, T7), TReply> command, Func<T1, T2, T3, T4, T5, T6, T7, Task<TReply>> handler)
        {
            RegisterInternalReplyAsync<TReply>(
                command,
                x =>
                {
                    var args = (System.Runtime.CompilerServices.ITuple)x;
                    return handler((T1)args[0]!, (T2)args[1]!, (T3)args[2]!, (T4)args[3]!, (T5)args[4]!, (T6)args[5]!, (T7)args[6]!);
                });
            return this;
        }

        /// <summary>
        /// The wrapper rejects a null payload with ArgumentNullException and returns a completed
        /// default ValueTask after the action runs.
        /// </summary>
        private void RegisterInternal(Command command, Action<object> handler)
        {
            // NOTE: the command handler registration is not thread safe!
            _handlers[command] = (payload) =>
            {
                handler(payload ?? throw new ArgumentNullException(nameof(payload)));
                return default;
            };
        }

        /// <summary>
        /// The reply is wrapped in an already-completed ValueTask, so HandleCommand calls onReply
        /// on the calling thread.
        /// </summary>
        private void RegisterInternalReply(Command command, Func<object, object> handler)
        {
            // NOTE: the command handler registration is not thread safe!
            _handlers[command] = (payload) =>
            {
                return new ValueTask<CommandReply>(new CommandReply(handler(payload ?? throw new ArgumentNullException(nameof(payload)))));
            };
        }

        /// <summary>
        /// The null check throws before the handler is called, so it surfaces as a synchronous
        /// exception rather than a faulted task. The reply comes from a continuation on
        /// TaskScheduler.Current.
        /// </summary>
        private void RegisterInternalReplyAsync<TReply>(Command command, Func<object, Task<TReply>> handler)
        {
            // NOTE: the command handler registration is not thread safe!
            _handlers[command] = (payload) =>
            {
                return new ValueTask<CommandReply>(
                    handler(payload ?? throw new ArgumentNullException(nameof(payload))).ContinueWith(x => new CommandReply(x.Result)));
            };
        }
        
        /// <summary>
        /// The common shape every registration is adapted to, letting HandleCommand treat all
        /// handlers alike.
        /// </summary>
        private delegate ValueTask<CommandReply> Handler(object payload);
    }
}
