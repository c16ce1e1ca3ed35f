/*
 * Holds the inputs that every pretensioned loss calculation reads: the stressing bed, member age,
 * concrete setup, project concrete data and the list of all tendons. Values are set only in the
 * constructor and never checked. The setters are private, so consumers read them without changing
 * them.
 */
using GALVENO.Services.Concrete;
using GALVENO.StructModel.Libraries.Prestress;
using GALVENO.StructModel.Structure;
using System.Collections.Generic;

namespace GALVENO.Services.Prestress
{
    internal class PretensionedCalculationData : IPretensionedCalculationData
    {
        private IStressingBed stressingBed;
        private double ageOfMember;
        /// <summary>
        /// This is kept as object; the Ec2 calculator casts it to IConcSetupECEN and returns a zero
        /// transmission length when the cast fails.
        /// </summary>
        private object concreteSetup;
        private IProjectDataConcrete projectDataConcrete;
        /// <summary>
        /// The sequence is stored as passed, and GetAllStrands and GetAllGroup enumerate it again
        /// on each call.
        /// </summary>
        private IEnumerable<IPretensionedTendon> allTendons;

        internal PretensionedCalculationData(IStressingBed stressingBed
                    , double ageOfMember
                    , object concreteSetup
                    , IProjectDataConcrete projectDataConcrete
                    , IEnumerable<IPretensionedTendon> allTendons)
        {
            this.stressingBed = stressingBed;
            this.ageOfMember = ageOfMember;
            this.concreteSetup = concreteSetup;
            this.projectDataConcrete = projectDataConcrete;
            this.allTendons = allTendons;
        }

        public IStressingBed StressingBed
        {
            get => stressingBed;
            private set => stressingBed = value;
        }

        public double AgeOfMember
        {
            get => ageOfMember;
            private set => ageOfMember = value;
        }

        public object ConcreteSetup
        {
            get => concreteSetup;
            private set => concreteSetup = value;
        }

        public IProjectDataConcrete ProjectDataConcrete
        {
            get => projectDataConcrete;
            private set => projectDataConcrete = value;
        }

        public IEnumerable<IPretensionedTendon> AllTendons
        {
            get => allTendons;
            private set => allTendons = value;
        }
    }
}
