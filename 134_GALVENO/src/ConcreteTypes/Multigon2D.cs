using System.Collections.Generic;
using GALVENO.Geometry2D;
using GALVENO.ConcreteTypes;

namespace GALVENO.ConcreteTypes
{
    /// <summary>
    /// Implementation of IMultigon2d interface.
    /// </summary>
    public class Multigon2D : IMultigon2D
    {
        /// <summary>
        /// Initializes the class.
        /// </summary>
        public Multigon2D()
        {            
        }

        /// <summary>
        /// Initializes the class and sets the outline.
        /// </summary>
        /// <param name="outline">Outline.</param>
        public Multigon2D(IPolygon2D outline)               
        {
            // Openings stays null until it is set; this constructor does not create an empty list.
            this._outline = outline;
        }

        /// <summary>
        /// Gets or sets outline of the multigon.
        /// </summary>
        public IPolygon2D Outline { get { return _outline; } set { _outline = value; } }

        /// <summary>
        /// Gets or sets openings of the multigon.
        /// </summary>
        public List<IPolygon2D> Openings { get { return _openings; } set { _openings = value; } }

        #region Private members

        /// <summary>
        /// Olutline of the multigon.
        /// </summary>
        IPolygon2D _outline;

        List<IPolygon2D> _openings;

        #endregion
    }
}
