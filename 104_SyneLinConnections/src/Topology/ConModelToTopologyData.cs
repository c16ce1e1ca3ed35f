namespace SyneLin.Connections.Topology
{
    using System.Collections.Generic;
    using System.Linq;
    using Model;
    using Commands;
    using Geometry3D = GALVENO.Geometry3D;

    /// <summary>
    /// Provides data which are required for topology model crreation
    /// </summary>
    public class ConModelToTopologyData : ITopologyData 
  {
		private List<IConnectedBeamPosition> positionOfBeams;
		private IConnectedBeamPosition mainBeamPosition;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ConModelToTopologyData"/> class.
		/// Creates collection of all structural information required for topology creation
		/// </summary>
		/// <param name="model">The connection model</param>
		public ConModelToTopologyData(IConnectionModel model)
		{
			// Copy so that adding surrounding beams and sorting leave the model's own beam list
			// unchanged.
			var beams = new List<IConnectedBeam>(model.ConnectionData.Beams);

			foreach (var item in model.ConnectionData.SurroundingBeams)
			{
				// Only surrounding beams whose OperationId has none of the masked bits set are
				// added. The mask is a positive int, so the AND is never negative and "<= 0" means
				// "equals zero".
				if ((item.OperationId & 1879048192) <= 0)
				{
					beams.Add(item);
				}
			}

			// Positions below follow this id order, so callers see the same order whichever order
			// the model lists the beams in.
			beams.Sort(ConnectedBeamTools.CompareBeamSegmentsById);

			this.positionOfBeams = new List<IConnectedBeamPosition>(beams.Select(e => new ConnectedBeamPosition(e)));
			// Always built, even for a null ConnectedBeam; GetMainBeamPosition filters that case
			// out.
			this.mainBeamPosition = new ConnectedBeamPosition(model.ConnectedBeam);
		}

		/// <inheritdoc />
		public IConnectedBeamPosition GetMainBeamPosition()
		{
			// Returns null when there is no main beam, so callers need no separate check on Beam.
			return mainBeamPosition?.Beam != null ? mainBeamPosition : null;
		}

		/// <inheritdoc />
		public IList<IConnectedBeamPosition> GetPositionsOfBeams()
		{
			return positionOfBeams;
		}

		/// <summary>
		/// Thin live view over the beam; every getter reads the beam at call time, so later edits
		/// to the beam show through.
		/// </summary>
		private class ConnectedBeamPosition : IConnectedBeamPosition
		{
			/// <summary>
			/// Initializes a new instance of the <see cref="ConnectedBeamPosition" /> class.
			/// </summary>
			/// <param name="beam">data about connected beam.</param>
			internal ConnectedBeamPosition(IConnectedBeam beam)
			{
				this.Beam = beam;
			}
      #region IConnectedBeamPosition

      /// <inheritdoc />
      public IConnectedBeam Beam { get; }

      /// <inheritdoc />
      public int Id
			{
				get { return this.Beam.Id; }
			}

			/// <inheritdoc />
			public int IdBeam { get; set; }

			/// <inheritdoc />
			public int OperationId
			{
				get { return this.Beam.OperationId; }
			}

			/// <inheritdoc />
			public Geometry3D.IPoint3D ConnectionPoint
			{
				get { return this.Beam.ConnectedEndPoint; }
			}
            #endregion IConnectedBeamPosition

			/// <inheritdoc />
			public double PositionOnRefLine
			{
				get { return this.Beam.StartPositionOnRefLine; }
			}

			/// <inheritdoc />
			public Geometry3D.StraightLine GetToConnectionDir()
			{
				return this.Beam.ConnectedLine;
			}

			/// <inheritdoc />
			public Geometry3D.IMatrix44 LCS
			{
				get { return this.Beam.LocalCoordinateSystem; }
			}

			/// <inheritdoc />
			public bool IsReverseOrientation
			{
				// Orientation is never reversed here; the setter ignores assignments, so this
				// stays false.
				get { return false; }
				set { }
			}

			/// <inheritdoc />
			public string ConnectedBeamName => Beam?.ConnectedBeamName;
		}
	}
}
