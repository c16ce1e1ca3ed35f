using GALVENO.Analysis;
using GALVENO.Geometry2D;
using GALVENO.Results.Checks;
using GALVENO.Services.Setup.Concrete.Ec2;

// ReSharper disable once CheckNamespace
namespace GALVENO.Services.Concrete.ServicePoint.Results.Ec2
{
    
#if WINDOWS
    
    [System.Runtime.InteropServices.ComVisible(true)]
#endif
    public interface IResSLSCrackWidthEC2 : IResListChecks, IResOneCombiEC2
    { 
        /// <summary>
        /// Represents the <see cref="IResSLSCrackWidthOneCombiEC2" /> that is deciding for extreme combination
        /// </summary>
        /// <value>Represents the extreme combi.</value>
        IResSLSCrackWidthOneCombiEC2 CrackWidthExtremeCombi { get; }

        /// <summary>
        /// Represents the <see cref="IResSLSCrackWidthEC2" /> for long term combinations - for europe National Annex combinations g+q*En or g+q*E2, for other concrete codes g+g*fiLT
        /// </summary>
        /// <value>Represents long term combinations.</value>
        IResSLSCrackWidthEC2 LongCrackWidth { get; }

        /// <summary>
        /// Represents the <see cref="IResSLSCrackWidthEC2" /> for short term combinations - for europe National Annex combinations frequent or characteristic, for other concrete codes g+q*fiST
        /// </summary>
        /// <value>Represents short term combinations.</value>
        IResSLSCrackWidthEC2 ShortCrackWidth { get; }

        /// <summary>
        /// Represents the <see cref="IResSLSCrackWidthEC2" /> for short term combinations - this value depends on selected combination type that is used in program - characteristic or frequent
        /// </summary>
        /// <value>Represents stage type combinations.</value>
        IResSLSCrackWidthEC2 StageCrackWidth { get; }

        /// <summary>
        /// Gets the <see cref="IResSLSCrackWidthEC2" /> for accurate angle
        /// </summary>
        /// <param name="angle">Represents angle (from radians).</param>
        /// <param name="calcType">Represents <see cref="CalculationType" />.</param>
        /// <returns>Value that represents results of SLS for crack width check</returns>
        IResSLSCrackWidthEC2 GetCombiResultAccAngle(double? angle, CalculationType calcType);
    }
}
