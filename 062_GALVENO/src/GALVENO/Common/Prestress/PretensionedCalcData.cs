namespace GALVENO.Common.Prestress
{
	using System.Collections.Generic;

	using CI.Extensions;
	using GALVENO.Geometry2D;
	using GALVENO.Geometry3D;
	using GALVENO.Services.Concrete;
	using GALVENO.Services.Prestress;
	using GALVENO.StructModel;
	using GALVENO.StructModel.Libraries;
	using GALVENO.StructModel.Libraries.Prestress;
	using GALVENO.StructModel.Structure;

	using SectionModel = GALVENO.Services.Concrete.SectionModel;

	/// <summary>
	/// The calculation data.
	/// </summary>
	internal class PretensionedCalcData : IPretensionedCalculationData
	{
		/// <summary>
		/// All inputs are fixed at construction and only exposed for reading; the object is a plain
		/// carrier for the pretensioned calculation.
		/// </summary>
		private IStressingBed stressingBed;
		private double ageOfMember;
		private object concreteSetup;
		private IProjectDataConcrete projectDataConcrete;
		private IEnumerable<IPretensionedTendon> allTendons;

		/// <summary>
		/// Arguments are stored as given without null checks or copying, so the tendon sequence is
		/// the caller's and may be enumerated more than once.
		/// </summary>
		internal PretensionedCalcData(IStressingBed stressingBed, double ageOfMember, object concreteSetup, IProjectDataConcrete projectDataConcrete, IEnumerable<IPretensionedTendon> allTendons)
		{
			this.stressingBed = stressingBed;
			this.ageOfMember = ageOfMember;
			this.concreteSetup = concreteSetup;
			this.projectDataConcrete = projectDataConcrete;
			this.allTendons = allTendons;
		}

		/// <summary>
		/// Gets the stressing bed
		/// </summary>
		public IStressingBed StressingBed
		{
			get { return this.stressingBed; }
		}

		/// <summary>
		/// Gets the age of the member
		/// </summary>
		public double AgeOfMember
		{
			get { return this.ageOfMember; }
		}

		/// <summary>
		/// Gets the concrete setup
		/// </summary>
		public object ConcreteSetup
		{
			get { return this.concreteSetup; }
		}

		/// <summary>
		/// Gets the project data concrete item.
		/// </summary>
		public IProjectDataConcrete ProjectDataConcrete
		{
			get { return this.projectDataConcrete; }
		}

		/// <summary>
		/// Gets all prestressing tendons
		/// </summary>
		public IEnumerable<IPretensionedTendon> AllTendons
		{
			get { return this.allTendons; }
			// The private setter is the only write path besides the constructor, so the tendon set
			// cannot be replaced from outside.
			private set { this.allTendons = value; }
		}
	}
}
