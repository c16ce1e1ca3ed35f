using System;
using System.Collections.Generic;
using SyneLin.Common.UndoRedo;

namespace SyneLin.Common
{
  /// <summary>
  /// Undo/redo service of a document: each undo step is a box of vectors pushed by the registered
  /// clients; a transaction gathers all vectors pushed while it is open into one step.
  /// </summary>
  public class UrService : ITransactionalUrService
  {
    private readonly Dictionary<Guid, IUrClient> myClients = new Dictionary<Guid, IUrClient>();
    private readonly Stack<UrBox> myUndo = new Stack<UrBox>();
    private readonly Stack<UrBox> myRedo = new Stack<UrBox>();
    private readonly Stack<Guid> myTransactions = new Stack<Guid>();
    private UrBox myOpenBox;

    public event EventHandler UndoCountChanged;

    public event EventHandler RedoCountChanged;

    public bool IsProcessed { get; private set; }

    public int CountUndo
    {
      get { return myUndo.Count; }
    }

    public int CountRedo
    {
      get { return myRedo.Count; }
    }

    /// <summary>
    /// Connects a client: its changes are recorded here and undo/redo sets it back.
    /// </summary>
    public void RegisterClient(IUrClient client)
    {
      myClients[client.ClientID] = client;
      client.ClientService = this;
    }

    public Guid BeginTransaction(string name)
    {
      Guid id = Guid.NewGuid();
      if (myTransactions.Count == 0)
      {
        myOpenBox = new UrBox { Name = name, Vectors = new List<IUrVector>() };
      }

      myTransactions.Push(id);
      return id;
    }

    public void CommitTransaction(Guid transactionId)
    {
      if (myTransactions.Count == 0 || myTransactions.Peek() != transactionId)
      {
        throw new InvalidOperationException("The transaction is not the innermost one open.");
      }

      myTransactions.Pop();
      if (myTransactions.Count == 0)
      {
        UrBox box = myOpenBox;
        myOpenBox = null;
        if (box.Vectors.Count > 0)
        {
          PushBox(box);
        }
      }
    }

    public void PushVector(IUrVector vector)
    {
      if (IsProcessed)
      {
        return;
      }

      if (myOpenBox != null)
      {
        myOpenBox.Vectors.Add(vector);
        return;
      }

      PushBox(new UrBox { Name = string.Empty, Vectors = new List<IUrVector> { vector } });
    }

    public void GoUndo()
    {
      if (myUndo.Count == 0)
      {
        return;
      }

      myRedo.Push(Apply(myUndo.Pop(), true));
      UndoCountChanged?.Invoke(this, EventArgs.Empty);
      RedoCountChanged?.Invoke(this, EventArgs.Empty);
    }

    public void GoRedo()
    {
      if (myRedo.Count == 0)
      {
        return;
      }

      myUndo.Push(Apply(myRedo.Pop(), false));
      UndoCountChanged?.Invoke(this, EventArgs.Empty);
      RedoCountChanged?.Invoke(this, EventArgs.Empty);
    }

    private void PushBox(UrBox box)
    {
      myUndo.Push(box);
      bool hadRedo = myRedo.Count > 0;
      myRedo.Clear();
      UndoCountChanged?.Invoke(this, EventArgs.Empty);
      if (hadRedo)
      {
        RedoCountChanged?.Invoke(this, EventArgs.Empty);
      }
    }

    /// <summary>
    /// Applies the vectors of a step, last first, and returns the step that reverts it.
    /// </summary>
    private UrBox Apply(UrBox box, bool isUndo)
    {
      var back = new UrBox { Name = box.Name, TypeClient = box.TypeClient, Vectors = new List<IUrVector>() };
      IsProcessed = true;
      try
      {
        for (int i = box.Vectors.Count - 1; i >= 0; i--)
        {
          IUrVector vector = box.Vectors[i];
          IUrClient client = myClients[vector.ClientID];
          back.Vectors.Insert(0, client.MakeRedoVector(vector));
          client.ApplyVector(isUndo, vector);
        }
      }
      finally
      {
        IsProcessed = false;
      }

      return back;
    }
  }
}
