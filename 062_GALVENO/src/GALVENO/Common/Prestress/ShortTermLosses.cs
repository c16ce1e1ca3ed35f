namespace GALVENO.Common.Prestress
{
	using System;

	using GALVENO.Services.Prestress;

	/// <summary>
	/// The image of IShortTermLosses: the short-term losses of prestress in one point of a tendon.
	/// Losses are stress changes (negative for a loss).
	/// </summary>
	[Serializable]
	public class ShortTermLosses : IShortTermLosses, ICloneable
	{
		/// <summary>
		/// Gets or sets the tendon point the losses belong to
		/// </summary>
		public ITendonPoint3D Point { get; set; }

		/// <summary>
		/// Gets or sets the sum of angle changes from the tendon begin to the point
		/// </summary>
		public double TotalAngleChange { get; set; }

		/// <summary>
		/// Gets or sets the loss due to friction
		/// </summary>
		public double Friction { get; set; }

		/// <summary>
		/// Gets or sets the loss due to anchorage set
		/// </summary>
		public double AnchorageSet { get; set; }

		/// <summary>
		/// Gets or sets the loss due to relaxation
		/// </summary>
		public double Relaxation { get; set; }

		/// <summary>
		/// Gets or sets the loss due to deformation of the stressing bed
		/// </summary>
		public double DeforStressingBed { get; set; }

		/// <summary>
		/// Gets or sets the loss due to the change of temperature
		/// </summary>
		public double ChangeTemperature { get; set; }

		/// <summary>
		/// Gets or sets the stress after relaxation (the relaxation-only pass)
		/// </summary>
		public double SigmaAfterRelaxation { get; set; }

		/// <summary>
		/// Gets or sets the stress in the tendon after transfer
		/// </summary>
		public double SigmaTransfer { get; set; }

		/// <summary>
		/// Gets or sets the strain in the tendon after transfer
		/// </summary>
		public double EpsilonTransfer { get; set; }

		/// <summary>
		/// Gets or sets the relaxation strain passed on to the long-term losses
		/// </summary>
		public double EpsilonRelaxationToBePassed { get; set; }

		/// <summary>
		/// Gets or sets the relaxation stress passed on to the long-term losses
		/// </summary>
		public double SigmaRelaxationToBePassed { get; set; }

		/// <summary>
		/// Gets or sets the relaxation already passed
		/// </summary>
		public double SigmaRelaxationPassed { get; set; }

		/// <summary>
		/// Gets or sets the id of the element the point lies on
		/// </summary>
		public int ElementId { get; set; }

		/// <summary>
		/// A copy with its own point.
		/// </summary>
		public object Clone()
		{
			var copy = (ShortTermLosses)MemberwiseClone();
			copy.Point = Point?.Clone() as ITendonPoint3D;
			return copy;
		}
	}
}
