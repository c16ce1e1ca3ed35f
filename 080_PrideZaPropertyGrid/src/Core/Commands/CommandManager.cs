/*
 * Broadcasts each command to every registered handler in descending priority order. Each handler
 * receives the same payload, reply callback and cancellation token.
 */
using PrideZa.PropertyGrid.Commands;
using PrideZa.PropertyGrid.Common;
using System;
using System.Collections.Generic;
using System.Threading;

namespace PrideZa.PropertyGrid.Core.Commands
{
  internal class CommandManager
  {
    private readonly List<Box> _commandHandlers = new();

    internal void Register(ICommandHandler commandHandler, int priority)
    {
      _commandHandlers.Add(new Box(commandHandler, priority));
      // Re-sorting after each add keeps the highest priority first. List.Sort is not stable, so
      // handlers with equal priority have no guaranteed relative order.
      _commandHandlers.Sort((x, y) => y.Priority.CompareTo(x.Priority));
    }

    internal void Invoke(Command command, object payload, Action<CommandReply> onReply, CancellationToken cancellationToken)
    {
      foreach (var commandHandler in _commandHandlers)
      {
        commandHandler.Instance.HandleCommand(command, payload, onReply, cancellationToken);
      }
    }

    private sealed class Box
    {
      public Box(ICommandHandler instance, int priority)
      {
        Instance = instance;
        Priority = priority;
      }

      public ICommandHandler Instance { get; }

      public int Priority { get; }
    }
  }
}
