using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.StructModel.Libraries.Material;
using System;
using System.Windows;


namespace GALVENO.StructModel.Libraries.CrossSection.Fibres
{
    /// <summary>
    /// Class with information abaut position of fibre
    /// </summary>
    public class CssFibre : PersistentBase, 
        ICssFibre, ICloneable
    {
        /// <summary>
        /// Constructor for fibre
        /// </summary>
        /// <param name="position">Position of fibre</param>
        public CssFibre(IdaComPoint2D position)
        {
            // The position is stored as given; the reference is not copied.
            Position = position;
        }

        /// <summary>
        /// Position of fibre
        /// </summary>
        public IdaComPoint2D Position
        {
            get;
            set;
        }

        /// <summary>
        /// TauX coeficient
        /// </summary>
        public double TauXCoeff
        {
            get;
            set;
        }

        /// <summary>
        /// TauY coeficient
        /// </summary>
        public double TauYCoeff
        {
            get;
            set;
        }

        /// <summary>
        /// TauT coeficient
        /// </summary>
        public double TauTCoeff
        {
            get;
            set;
        }

        /// <summary>
        /// TauW coeficient
        /// </summary>
        public double TauWCoeff
        {
            get;
            set;
        }

        /// <summary>
        /// Sigmax coeficient
        /// </summary>
        public double SigmaNCoeff
        {
            get;
            set;
        }

        /// <summary>
        /// Sigmay coeficient
        /// </summary>
        public double SigmaMxCoeff
        {
            get;
            set;
        }

        /// <summary>
        /// Sigmaz coeficient
        /// </summary>
        public double SigmaMyCoeff
        {
            get;
            set;
        }

        /// <summary>
        /// Sigma omega coeficient
        /// </summary>
        public double SigmaBwCoeff
        {
            get;
            set;
        }

        /// <summary>
        /// Material of fibre
        /// </summary>
        public IMaterial Material
        {
            // The material is shared by reference, and Clone copies only that reference.
            get;
            set;
        }

        /// <summary>
        /// Cloning of fibre
        /// <returns>Cloned fibre</returns>
        /// </summary>
        public override object Clone()
        {
            // The position is copied into a new point, so moving the clone's position does not
            // move the original.
            double tempX = Position.X;
            CssFibre objClone = new CssFibre(new IdaComPoint2D(tempX, Position.Y));

            // Copy the deep structure.
            objClone.TauXCoeff = TauXCoeff;
            objClone.TauYCoeff = TauYCoeff;
            objClone.TauTCoeff = TauTCoeff;
            objClone.TauWCoeff = TauWCoeff;
            objClone.SigmaNCoeff = SigmaNCoeff;
            objClone.SigmaMxCoeff = SigmaMxCoeff;
            objClone.SigmaMyCoeff = SigmaMyCoeff;
            objClone.SigmaBwCoeff = SigmaBwCoeff;
            // The material is the same object as the original's, not a copy.
            objClone.Material = Material;

            return objClone;
        }
    }
}
