/*
 * Groups a rebar's polyline geometry with optional hooks and extensions at its start and end. Each
 * setter calls Modify when a different instance is assigned. The copy constructor produces
 * independent parts by deep-copying the polyline and cloning the hooks and extensions.
 * SetPropertiesByReference instead makes this shape share the very same objects as its source.
 */
using GALVENO.DataModel;
namespace GALVENO.StructModel.Structure
{
    public class RebarShape : ElementBase, IRebarShape, IModelItem
    {
        private IRebarPolyLine3D sourceGeometry;

        private IRebarHookBase startHook;

        private IRebarHookBase endHook;

        private IRebarExtension startExtension;

        private IRebarExtension endExtension;

        /// <summary>
        /// RebarShape ctor
        /// </summary>
        public RebarShape()
            :base()
        {
        }
        /// <summary>
        /// Null hooks or extensions stay null through the null-conditional calls. The other values
        /// pass through the setters, so each non-null clone calls Modify.
        /// </summary>
        public RebarShape(IRebarShape source)
            :base()
        {
            // The geometry copy is written to the field directly, so unlike the hooks and
            // extensions it does not go through the setter's Modify.
            sourceGeometry = new RebarPolyLine3D(source.SourceGeometry);

            StartHook = source.StartHook?.DeepClone();
            EndHook = source.EndHook?.DeepClone();

            StartExtension = source.StartExtension?.DeepClone();
            EndExtension = source.EndExtension?.DeepClone();
        }


        /// <summary>
        /// Source geometry
        /// </summary>
        public IRebarPolyLine3D SourceGeometry
        {
            get
            {
                return sourceGeometry;
            }
            set
            {
                // This is a reference comparison: assigning another polyline with identical points
                // still counts as a change.
                if (sourceGeometry != value)
                {
                    sourceGeometry = value;
                    Modify();
                }
            }
        }

        /// <summary>
        /// Start hook parameters
        /// </summary>
        public IRebarHookBase StartHook
        {
            get
            {
                return startHook;
            }
            set
            {
                if (startHook != value)
                {
                    startHook = value;
                    Modify();
                }
            }
        }

        /// <summary>
        /// End hook parameters
        /// </summary>
        public IRebarHookBase EndHook
        {
            get
            {
                return endHook;
            }
            set
            {
                if (endHook != value)
                {
                    endHook = value;
                    Modify();
                }
            }
        }

        /// <summary>
        /// Start extension parameters
        /// </summary>
        public IRebarExtension StartExtension
        {
            get
            {
                return startExtension;
            }
            set
            {
                if (startExtension != value)
                {
                    startExtension = value;
                    Modify();
                }
            }
        }

        /// <summary>
        /// End extension parameters
        /// </summary>
        public IRebarExtension EndExtension
        {
            get
            {
                return endExtension;
            }
            set
            {
                if (endExtension != value)
                {
                    endExtension = value;
                    Modify();
                }
            }
        }

        /// <summary>
        /// Sets all referencable properties of the IRebarShape
        /// </summary>
        /// <remarks>Same instances</remarks>
        /// <param name="source">Provides the properties</param>
        public void SetPropertiesByReference(IRebarShape source)
        {
            // Afterwards both shapes hold the same objects, so moving a point on one shape's
            // geometry changes the other's as well.
            SourceGeometry = source.SourceGeometry;
            StartHook = source.StartHook;
            EndHook = source.EndHook;
            StartExtension = source.StartExtension;
            EndExtension = source.EndExtension;
        }

    }
}
