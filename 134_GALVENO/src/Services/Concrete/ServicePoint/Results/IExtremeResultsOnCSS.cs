namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    using GALVENO.Geometry2D;
    using GALVENO.Concrete.Results;
    using System.Collections.Generic;

    /// <summary>
    /// Represent extreme result on css.
    /// </summary>
    public interface IExtremeResultsOnCSS
    {
        /// <summary>
        /// The extreme results by the phase in case we have the phased cross-section.
        ///  For the non-phased, because it is necessary, it returns the this.
        /// </summary>
        /// <param name="phase">The phase.</param>
        /// <returns>The extreme result.</returns>
        IExtremeResultsOnCSS GetResultAccordingToPhase(int phase);

        /// <summary>
        /// The extreme results.
        /// </summary>
        IExtremeResultsOnCSS ExtremeResults { get; }

        /// <summary>
        /// The result component check points.
        /// </summary>
        IList<IResultComponentBase> ComponentResults { get; }

        /// <summary>
        /// Whether the cross-section is phased.
        /// </summary>
        bool IsPhasedCrossSection { get; }

        /// <summary>
        /// Iterates the all component results, and find if any component is cracked.
        /// </summary>
        bool? IsCrackedAnyComponent { get; }

        /// <summary>
        /// Iterates the reinforcement component results, and find if any ior is  cracked.
        /// </summary>
        bool IsAnyBarInTensionPartOfCss { get; }

        /// <summary>
        /// Specifies weather the cross-section contains more than one concrete component.
        /// </summary>
        bool DoesTheCrossSectionContainMoreThanOneConcreteComponent { get; }

        /// <summary>
        /// The list of phases.
        /// </summary>
        List<int> ListOfPhases { get; }

        /// <summary>
        /// Selects the complete component by the component type.
        /// </summary>
        /// <typeparam name="T">The complete component.</typeparam>
        /// <returns>The complete component collection.</returns>
        IEnumerable<T> SelectComponent<T>() where T : IResultComponentBase;

        /// <summary>
        /// Selects the check points of the components of the given type.
        /// </summary>
        /// <typeparam name="T">The complete component.</typeparam>
        /// <returns>The list of check points.</returns>
        IList<IResultCheckPoint> SelectedEps<T>() where T : IResultComponentBase;

        /// <summary>
        /// Concrete strains by the "x" direction and regarding the "stressed"  reinforcement.
        /// </summary>
        IResultCheckPoint Epscc { get; }

        /// <summary>
        /// Tendon strains by the "x" direction and regarding the "stressed"  reinforcement.
        /// </summary>
        IResultCheckPoint Epstt { get; }

        /// <summary>
        /// Concrete strains by the "x" direction and regarding the "tension"  reinforcement.
        /// </summary>
        IResultCheckPoint Epsct { get; }

        /// <summary>
        /// Reinforcement strains in compression by "x" direction.
        /// </summary>
        IResultCheckPoint Epsrc { get; }

        /// <summary>
        /// Reinforcement strains in tension by "x" direction.
        /// </summary>
        IResultCheckPoint Epsrt { get; }

        /// <summary>
        /// Reinforcement strains by "x" direction.
        /// </summary>
        IResultCheckPoint Epsr { get; }

        /// <summary>
        /// The list of points for each component.
        /// </summary>
        IList<IResultCheckPoint> Eps { get; }

        ///<summary>
        ///Stranis by the strains in the "x" direction.
        ///</summary>
        ///<param name="dirx">The direction to select from according to Mohr plane</param>
        ///<returns>The principal top strain.</returns>
        IResultCheckPoint Eps1(IdaComPoint2D dirx);

        ///<summary>
        ///Stranis by the strains in the "x" direction.
        ///</summary>
        ///<param name="dirx">The direction to select from according to Mohr plane</param>
        ///<returns>The principal bottom strain.</returns>
        IResultCheckPoint Eps2(IdaComPoint2D dirx);

        /// <summary>
        /// Principal maximal absolute strain.
        /// </summary>
        /// <typeparam name="T">The complete check component type.</typeparam>
        /// <param name="dirx">The direction to select from according to Mohr plane.</param>
        /// <returns>The normalized strain value.</returns>
        IResultCheckPoint Max<T>(IdaComPoint2D dirx) where T : IResultComponentBase;

        /// <summary>
        /// Principal minimal absolute strain.
        /// </summary>
        /// <typeparam name="T">The complete check component type.</typeparam>
        /// <param name="dirx">The direction to select from according to Mohr plane.</param>
        /// <returns>The normalized strain value.</returns>
        IResultCheckPoint Min<T>(IdaComPoint2D dirx) where T : IResultComponentBase;

        /// <summary>
        /// Gets the list of extreme fibers 
        /// </summary>
        /// <returns>List of points</returns>
        IEnumerable<IResultCheckPoint> GetExtremeFibers();

        /// <summary>
        /// Gets the result results.
        /// </summary>
        IResultCheckPoint ResultCheckPointWithCheckValue { get; }


        /// <summary>
        /// Gets the tendon component results with Epstt.
        /// </summary>
        IResultTendonComponent ResultComponentWithEpstt { get; }


        /// <summary>
        ///  Gets the reinforcement component results with Epsrc.
        /// </summary>
        IResultReinforcementComponent ResultComponentWithEpsrc { get; }

        /// <summary>
        ///  Gets the reinforcement component results with Epsrt.
        /// </summary>
        IResultReinforcementComponent ResultComponentWithEpsrt { get; }

        /// <summary>
        ///  Gets the reinforcement component results with Epsr.
        /// </summary>
        IResultReinforcementComponent ResultComponentWithEpsr { get; }

        /// <summary>
        ///  Gets the reinforcement component results with Epsc.
        /// </summary>
        IResultPolygonComponent ResultComponentWithEpscc { get; }

        /// <summary>
        ///  Gets the reinforcement component results with Epst.
        /// </summary>
        IResultPolygonComponent ResultComponentWithEpsct { get; }

        /// <summary>
        ///  Gets the maximal check value.
        /// </summary>
        IResultComponentBase ResultComponentWithCheckValueMax { get; }

    }
}
