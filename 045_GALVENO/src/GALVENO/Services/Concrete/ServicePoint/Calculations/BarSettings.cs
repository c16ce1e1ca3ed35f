/*
 * Bundles a bar's reinforcement attribute, component loading and plane deformation as plain
 * settable properties, with each constructor filling whichever of the three it isn't given from
 * fixed defaults.
 */
using GALVENO.Common;
using GALVENO.Services.Concrete.SectionModel;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations
{
    public class BarSettings
    {
        private ReinforcementAttribute type;
        private ComponentLoading loading;
        private PlaneDeformation plane;

        /// <summary>
        /// Defaults are axial-force loading, a newly constructed plane and tensile reinforcement.
        /// </summary>
        public BarSettings()
        {
            this.Loading = ComponentLoading.AxialForce;
            this.Plane = new PlaneDeformation();
            this.Type = ReinforcementAttribute.Tensile;
        }

        /// <summary>
        /// Stores the given loading and plane; only the type falls back to tensile.
        /// </summary>
        public BarSettings(ComponentLoading loading, PlaneDeformation plane)
        {
            this.Loading = loading;
            this.Plane = plane;
            this.Type = ReinforcementAttribute.Tensile;
        }

        /// <summary>
        /// Only the type varies here; loading and plane get the same defaults as the parameterless
        /// constructor.
        /// </summary>
        public BarSettings(ReinforcementAttribute type)
        {
            this.Loading = ComponentLoading.AxialForce;
            this.Plane = new PlaneDeformation();
            this.Type = type;
        }

        public ReinforcementAttribute Type
        {
            get => this.type;

            set => this.type = value;
        }

        public ComponentLoading Loading
        {
            get => this.loading;

            set => this.loading = value;
        }

        public PlaneDeformation Plane
        {
            get => this.plane;

            set => this.plane = value;
        }
    }
}
