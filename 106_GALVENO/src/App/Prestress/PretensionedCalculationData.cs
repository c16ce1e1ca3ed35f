/*
 * Bundles a stressing bed, member age, concrete setup, project concrete data and a tendon sequence
 * into one IPretensionedCalculationData object. The constructor sets every property, and the
 * setters are private, so values cannot be changed from outside afterwards.
 */
using GALVENO.ServiceTypes;
using GALVENO.Services.Concrete;
using GALVENO.Services.Prestress;
using GALVENO.StructModel.Libraries.Prestress;
using GALVENO.StructModel.Structure;
using System.Collections;
using System.Collections.Generic;

namespace App.Prestress
{
	internal class PretensionedCalculationData: IPretensionedCalculationData
	{
		// StressingBed
		public IStressingBed StressingBed { get; private set; }

		// AgeOfMember
		public double AgeOfMember { get; private set; }

		// ConcreteSetup
		public object ConcreteSetup { get; private set; }

		// ProjectDataConcrete
		public IProjectDataConcrete ProjectDataConcrete { get; private set; }

		// AllTendons 
		public IEnumerable<IPretensionedTendon> AllTendons { get; private set; }

		// constructor
		internal PretensionedCalculationData(IStressingBed stressingBed, double ageOfMember, object concreteSetup, IProjectDataConcrete projectDataConcrete, IEnumerable<IPretensionedTendon> allTendons)
		{
			StressingBed = stressingBed;
			AgeOfMember = ageOfMember;
			ConcreteSetup = concreteSetup;
			ProjectDataConcrete = projectDataConcrete;
			// The sequence is stored as given and not enumerated here, so a lazy query runs each
			// time AllTendons is enumerated. No argument is checked for null.
			AllTendons = allTendons;
		}
	}
}
