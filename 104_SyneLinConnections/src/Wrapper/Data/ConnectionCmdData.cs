using System;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Base of the data of a connection operation: the operation's id, its name and whether it runs.
	/// </summary>
	[Serializable]
	public abstract partial class ConnectionCmdData : ICloneable, IConnectionCmdData
	{
		private static readonly JsonSerializerSettings CloneSettings = new JsonSerializerSettings
		{
			TypeNameHandling = TypeNameHandling.Auto,
			ObjectCreationHandling = ObjectCreationHandling.Replace,
			ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
		};

		protected ConnectionCmdData()
		{
			IsActive = true;
		}

		/// <summary>
		/// The operation to which the data belongs
		/// </summary>
		public int OperationId { get; set; }

		/// <summary>
		/// The name of the operation
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Whether the operation is active
		/// </summary>
		public bool IsActive { get; set; }

		/// <summary>
		/// A text that names this data object (its type and identity), the key of its wrapper in the
		/// object storage.
		/// </summary>
		public string ToBasicString()
		{
			return GetType().FullName + "@" + RuntimeHelpers.GetHashCode(this).ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// A deep copy of the data (the same type, its sub-data copied too).
		/// </summary>
		public virtual object Clone()
		{
			string text = JsonConvert.SerializeObject(this, GetType(), CloneSettings);
			return JsonConvert.DeserializeObject(text, GetType(), CloneSettings);
		}
	}
}
