/*
 * Computes the shank length that spans the plates a bolt grid connects. The value is worked out
 * lazily on the first read of InnerLengthOfShank and then cached. Changes made to Contacts after
 * that first read are therefore not reflected.
 */
namespace SyneLin.Connections.Model
{
	using GALVENO.Geometry3D;
	using SyneLin.Connections.Data;
	using System;

	/// <summary>
	/// Represents a grid of bolt fasteners
	/// </summary>
	public class BoltGrid : FastenerGrid, IBoltGrid
	{
		#region Private fields
		/// <summary>
		/// The length of the shank without threaded region over both connected parts
		/// </summary>
		private Lazy<double> initInnerLengthOfShank;
		private BoltShearType boltShearType;
		#endregion Private fields

		#region Constructors
		/// <summary>
		/// Only the Lazy wrapper is created here, so Contacts are read only on the first access.
		/// </summary>
		public BoltGrid(IMatrix44 lcs, IConnectorProperties connectorProperties, bool shearPlaneThread) : base(lcs, connectorProperties, shearPlaneThread) =>
			this.initInnerLengthOfShank = new Lazy<double>(this.CalculateInnerLengthShank);
		#endregion Constructors

		/// <summary>
		/// Stored only, and not used by the length calculation.
		/// </summary>
		public BoltShearType ApplyInteractionBolt { get => boltShearType; set => boltShearType = value; }

		#region Public properties
		public override double InnerLengthOfShank => initInnerLengthOfShank.Value;
		#endregion Public properties

		#region Private methodss
		/// <summary>
		/// Calculates the inner length of shank.
		/// </summary>
		private double CalculateInnerLengthShank()
		{
			double thickness = 0.0;
			// With two or more contacts, the length is the distance between the outer plates plus
			// half of each outer plate's thickness. For example, planes 15 apart with plates 10
			// and 20 thick give 15 + (10 + 20) / 2 = 30. One contact gives its own thickness, and
			// none gives 0.
			if (Contacts.Count > 1)
			{
				var plateFirst = Contacts[0].Plate;
				var plateLast = Contacts[Contacts.Count - 1].Plate;
				System.Windows.Media.Media3D.Point3D lastPosition = plateLast.GetDefaultPlane().Origin;
				// The distance runs from the first plate's default plane to the origin of the last
				// plate's plane, and Abs ignores which side that origin lies on.
				thickness = Math.Abs(plateFirst.GetDefaultPlane().DistanceTo(ref lastPosition)) + (plateFirst.Thickness + plateLast.Thickness) / 2;
			}
			else
			{
				foreach (var part in Contacts)
				{
					thickness += part.Plate.Thickness;
				}
			}

			return thickness;
		}
		#endregion
	}
}
