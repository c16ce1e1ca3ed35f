namespace GALVENO.Common.Units
{
	/// <summary>
	/// Sign convention of internal forces for display: each coefficient is 1 or -1 and multiplies
	/// the stored component before it is shown. The default is the application's own convention.
	/// </summary>
	public sealed class InternalForcesConvention
	{
		private static readonly InternalForcesConvention instance = new InternalForcesConvention();

		private InternalForcesConvention()
		{
			NCoefficient = 1.0;
			VyCoefficient = 1.0;
			VzCoefficient = 1.0;
			MxCoefficient = 1.0;
			MyCoefficient = 1.0;
			MzCoefficient = 1.0;
		}

		public static InternalForcesConvention Instance
		{
			get { return instance; }
		}

		public double NCoefficient { get; private set; }

		public double VyCoefficient { get; private set; }

		public double VzCoefficient { get; private set; }

		public double MxCoefficient { get; private set; }

		public double MyCoefficient { get; private set; }

		public double MzCoefficient { get; private set; }

		/// <summary>
		/// Takes the factors of the project's internal force transformation.
		/// </summary>
		public static void SetConversion(GALVENO.ProjectData.IInternalForceTranform conversion)
		{
			instance.NCoefficient = conversion.Nx;
			instance.VyCoefficient = conversion.Vy;
			instance.VzCoefficient = conversion.Vz;
			instance.MxCoefficient = conversion.Mx;
			instance.MyCoefficient = conversion.My;
			instance.MzCoefficient = conversion.Mz;
		}
	}
}
