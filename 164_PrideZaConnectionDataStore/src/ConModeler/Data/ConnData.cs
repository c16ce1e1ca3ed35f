using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using ConModeler.ConnectionPlugIn;

namespace ConModeler.Data
{
	/// <summary>
	/// One connection of a connection project: its header, its members (beams), its load effects
	/// with their internal forces, and its operations, each kept by id.
	/// </summary>
	[DataContract]
	public class ConnData
	{
		[DataMember]
		public int Id { get; set; }

		[DataMember]
		public ConnectionHeaderData Header { get; set; }

		[DataMember]
		public Dictionary<int, BeamData> Beams { get; set; }

		[DataMember]
		public Dictionary<int, LoadEffectData> Loads { get; set; }

		[DataMember]
		public Dictionary<int, InternalForcesData> Forces { get; set; }

		/// <summary>
		/// The forces of each load effect given as percentages (same keys as Forces).
		/// </summary>
		[DataMember]
		public Dictionary<int, InternalForcesData> ForcesPercentage { get; set; }

		[DataMember]
		public Dictionary<int, OpCommandData> OpCommands { get; set; }

		/// <summary>
		/// A new connection (each read gives a new one): a default header with a new ConnectionID
		/// and no beams, loads, forces or operations.
		/// </summary>
		public static ConnData Default
		{
			get
			{
				return new ConnData()
				{
					Header = ConnectionHeaderData.Default,
					Beams = new Dictionary<int, BeamData>(),
					Loads = new Dictionary<int, LoadEffectData>(),
					Forces = new Dictionary<int, InternalForcesData>(),
					ForcesPercentage = new Dictionary<int, InternalForcesData>(),
					OpCommands = new Dictionary<int, OpCommandData>(),
				};
			}
		}

		/// <summary>
		/// True when at least one load effect of the connection is active.
		/// </summary>
		public bool IsAnyActiveLoad()
		{
			return Loads != null && Loads.Values.Any(l => l != null && l.IsActive);
		}
	}
}
