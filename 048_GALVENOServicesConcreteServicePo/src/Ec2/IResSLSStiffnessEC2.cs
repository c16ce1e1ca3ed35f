using GALVENO.Results;
using GALVENO.Results.Checks;
using GALVENO.Services.Setup.Concrete.Ec2;

// ReSharper disable once CheckNamespace
namespace GALVENO.Services.Concrete.ServicePoint.Results.Ec2
{
    #if WINDOWS
    
	[System.Runtime.InteropServices.ComVisible(true)]
    #endif
    public interface IResSLSStiffnessEC2 : IResListChecks, IResOneCombiEC2
    {
        /// <summary>
        /// Represents the <see cref="IResSLSStiffnessOneCombiEC2" /> that is deciding for extreme combination
        /// </summary>
        /// <value>Represents the extreme combi.</value>
        IResSLSStiffnessOneCombiEC2 StiffnessExtremeCombi { get; }

        /// <summary>
        /// Represents the <see cref="IResSLSStiffnessEC2" /> for long term combinations - for europe National Annex combinations g+q*En or g+q*E2, for other concrete codes g+g*fiLT
        /// </summary>
        /// <value>Represents long term combinations.</value>
        IResSLSStiffnessEC2 LongStiffness { get; }

        /// <summary>
        /// Represents the <see cref="IResSLSStiffnessEC2" /> for short term combinations - for europe National Annex combinations frequent or characteristic, for other concrete codes g+q*fiST
        /// </summary>
        /// <value>Represents short term combinations.</value>
        IResSLSStiffnessEC2 ShortStiffness { get; }

        /// <summary>
        /// Represents the <see cref="IResSLSStiffnessEC2" /> for short term combinations -  this value depends on selected combination type that is used in program - characteristic or frequent
        /// </summary>
        /// <value>Represents stage type combinations.</value>
        IResSLSStiffnessEC2 StageStiffness { get; }
    }
}
