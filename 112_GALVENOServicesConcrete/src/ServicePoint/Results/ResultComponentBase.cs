using GALVENO.Concrete.Results;
using GALVENO.Geometry2D;

namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    /// <summary>Abstract component of a <c>Result</c>.</summary>
    [System.Serializable]
    public abstract class ResultComponentBase : IResultComponentBase
    {
        /// <summary>Constructs a object of the type <c>ResultComponentBase</c>.</summary>
        /// <param name="id">The id.</param>
        /// <param name="phase">The phase.</param>
        /// <param name="index">The index.</param>
        public ResultComponentBase(int id, int? phase, int index)
        {
            // Id, phase and index are fixed once here; the setters are private, so no caller can
            // change them after construction.
            Id = id;
            // A null phase is stored as given; nothing here requires a phase to be set.
            Phase = phase;
            Index = index;
        }

        /// <summary>Gets the id.</summary>
        public int Id { get; private set; }

        /// <summary>Gets the attribute.</summary>
        /// <value>The attribute.</value>
        public virtual Services.Concrete.SectionModel.CssCompModelAttribute Attribute
        {
            // The base component reports itself as a section; bar and tendon components override
            // this so callers can tell component kinds apart without type checks.
            get { return Services.Concrete.SectionModel.CssCompModelAttribute.Section; }
        }

        /// <summary>Returns the point of a edge with the smallest eps in the phases.</summary>
        /// <returns>Returns the point of a edge with the smallest eps in the phases.</returns>
        public virtual IResultCheckPoint GetEpsInCircumscriptionMinPoint(IdaComPoint2D nDir)
        {
            // Every query below throws unless a derived class overrides it, so callers must only
            // ask components that supply the data.
            throw new System.NotSupportedException();
        }

        /// <summary>Returns the point of a edge with the greatest eps in the phases.</summary>
        /// <returns>Returns the point of a edge with the greatest eps in the phases.</returns>
        public virtual IResultCheckPoint GetEpsInCircumscriptionMaxPoint(IdaComPoint2D nDir)
        {
            // Like the minimum, this edge query needs the direction and has no default result at
            // this level.
            throw new System.NotSupportedException();
        }

        /// <summary>Returns the point with the greatest strain.</summary>
        /// <value>The point with the greatest strain.</value>
        public virtual IResultCheckPoint GetMaxStrain()
        {
            // Strain extremes are not tracked by the base class; calling this on a plain component
            // fails at run time.
            throw new System.NotSupportedException();
        }

        /// <summary>Returns the point with the greatest compressive strain.</summary>
        /// <value>The point with the greatest compressive strain.</value>
        public virtual IResultCheckPoint GetMinStrain()
        {
            throw new System.NotSupportedException();
        }

        /// <summary>Returns the point with the greatest compressive strain in for every point all results.</summary>
        /// <value>The point with the greatest compressive strain in for every point all results.</value>
        public virtual IResultCheckPoint GetMinStrainMax()
        {
            // This differs from the minimum strain query by searching all results for each point,
            // and it also has no base implementation.
            throw new System.NotSupportedException();
        }

        /// <summary>Returns the point with the highest check value.</summary>
        /// <value>The point with the highest check value.</value>
        public virtual IResultCheckPoint GetMaxCheckValue()
        {
            // Check values are only available where a derived class provides them.
            throw new System.NotSupportedException();
        }

        /// <summary>Returns the point with the lowest check value.</summary>
        /// <value>The point with the lowest check value.</value>
        public virtual IResultCheckPoint GetMinCheckValue()
        {
            throw new System.NotSupportedException();
        }

        /// <summary>Gets the list of Eps.</summary>
        public virtual System.Collections.Generic.IList<IResultCheckPoint> Eps
        {
            // Reading this property throws as well, so enumerating the points of a base component
            // is not possible.
            get { throw new System.NotSupportedException(); }
        }

        /// <summary>Gets the phase.</summary>
        public int? Phase { get; private set; }

        /// <summary>Gets the index.</summary>
        public int Index { get; private set; }
    }
}
