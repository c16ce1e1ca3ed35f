namespace GALVENO.Services.Concrete.ServicePoint.Calculations
{
    using GALVENO.Results.Checks;

    /// <summary>
    /// Represents interface of result creep and shrinkage one time interval.
    /// </summary>
    public interface IResCreepAndShrinkageOneTimeInterval : IResultCheckBase
    {
        /// <summary>
        /// Gets whether the model will be handled automatically during combination calculation
        /// </summary>
        bool Automatic { get; }

        /// <summary>
        /// Gets or sets the time of necessary creep handling.
        /// </summary>
        double T { get; set; }

        /// <summary>
        /// Gets or sets the age of concrete at the time of load application.
        /// </summary>
        double T0 { get; set; }

        /// <summary>
        /// Gets or sets the end of hardening (the start of drying).
        /// </summary>
        double Ts { get; set; }

        /// <summary>
        /// Gets or sets the relative air humidity.
        /// </summary>
        double Rh { get; set; }


        /// <summary>
        /// Gets or sets whether to use gamma parameter.
        /// </summary>
        bool UseGammalt { get; set; }

        /// <summary>
        /// Gets or sets the cross-section area of concrete.
        /// </summary>
        double Ac { get; set; }

        /// <summary>
        /// Gets or sets the concrete perimeter in contact with the atmosphere.
        /// </summary>
        double U { get; set; }

        /// <summary>
        /// Gets or sets the theoretical cross-sectional height
        /// </summary>
        double H0 { get; set; }
    }
}
