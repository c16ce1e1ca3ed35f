using System;

namespace SyneLin.Common
{
	/// <summary>
	/// Kind of undo client; vectors of one undo step are kept per kind.
	/// </summary>
	public enum UrClientType
	{
		Common,
		Global,
		Value
	}

	/// <summary>
	/// One recorded change of an undo client: enough to set the client back.
	/// </summary>
	public interface IUrVector
	{
		/// <summary>Client the change belongs to.</summary>
		Guid ClientID { get; }
	}

	/// <summary>
	/// Data that records its changes in an undo service and can be set back by the vectors.
	/// </summary>
	public interface IUrClient
	{
		Guid ClientID { get; }

		UrClientType Type { get; }

		/// <summary>The service the client pushes its vectors to.</summary>
		IUrClientService ClientService { set; }

		/// <summary>Vector that restores the present state, made before the vector is applied.</summary>
		IUrVector MakeRedoVector(IUrVector vector);

		/// <summary>Sets the client back to the state the vector holds.</summary>
		void ApplyVector(bool isUndo, IUrVector vector);
	}

	/// <summary>
	/// Undo client that wraps a whole [DataContract] object.
	/// </summary>
	public interface IUrClientComplex : IUrClient
	{
	}

	/// <summary>
	/// Raised by UrClientComplex when one of its values changes.
	/// </summary>
	public delegate void UrClientComplexChangedProperty(object sender, string propName, Type propType, object oldValue, object newValue);

	/// <summary>
	/// What an undo client sees of the undo service.
	/// </summary>
	public interface IUrClientService
	{
		/// <summary>True while an undo or redo is being applied (clients then push nothing).</summary>
		bool IsProcessed { get; }

		/// <summary>Records a change: the vector sets the client back to before it.</summary>
		void PushVector(IUrVector vector);
	}

	/// <summary>
	/// Undo service that can group the changes of several clients into one undo step.
	/// </summary>
	public interface ITransactionalUrClientService : IUrClientService
	{
		/// <summary>Opens a step; transactions nest, the outermost one closes the step.</summary>
		Guid BeginTransaction(string name);

		void CommitTransaction(Guid transactionId);
	}

	/// <summary>
	/// The undo/redo service of a document.
	/// </summary>
	public interface IUrService : IUrClientService
	{
		event EventHandler UndoCountChanged;

		event EventHandler RedoCountChanged;

		int CountUndo { get; }

		int CountRedo { get; }

		void GoUndo();

		void GoRedo();
	}
}
