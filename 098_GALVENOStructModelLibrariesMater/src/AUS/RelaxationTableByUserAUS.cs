/*
 * Computes prestressing steel relaxation from a stored Rho1000 value and relaxation class instead
 * of from a table. GetFinalRelaxation and GetRelativeDecreaseOfStress turn a stress into a ratio
 * of the material's comparative strength and then apply closed-form expressions: the final
 * relaxation uses coefficients k1 and k2 picked by class, and the time factor is a power of
 * elapsed hours. Rho1000 and RelaxationClass call Modify on change, while Rho1000Value writes the
 * same field for XML without calling it.
 */
using System;
using GALVENO.StructModel.Libraries;
using GALVENO.BasicTypes;
using System.Xml.Serialization;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Libraries.Material.AUS
{
	public class RelaxationTableByUserAUS : RelaxationTable, IRelaxationTableAUS
	{
        /// <summary>
        /// Relaxation AUS class
        /// </summary>
        private RelaxationClassTypeAUS relaxationClass;

		/// <summary>
		/// Relaxarion of tendon after 1000 days
		/// </summary>
        private double rho1000;
        #region members

        /// <summary>
        /// Relaxation AUS class
        /// </summary>
        public RelaxationClassTypeAUS RelaxationClass
        {
            get
            {
                return relaxationClass;
            }
            set
            {
                if (relaxationClass != value)
                {
                    relaxationClass = value;
                    Modify();
                }
            }
        }

        /// <summary>
		/// Relaxarion of tendon after 1000 days
		/// </summary>
        [XmlIgnore]
        [LimitingValues(0, 0.2)]
        public double Rho1000
        {
            get
            {
                return rho1000;
            }
            set
            {
                // Stored as a fraction, limited to 0 to 0.2; the calculations multiply it by 100
                // to get percent. XML goes through Rho1000Value, because this property is
                // XmlIgnore.
                if (rho1000 != value)
                {
                    rho1000 = value;
                    Modify();
                }
            }
        }
		
        /// <summary>
        /// Just For serialization, should not be directly called, Access by Rho1000
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [XmlElement(ElementName = "Ro1000")]
        public double Rho1000Value
        {
            get
            {
                return rho1000;
            }
            set
            {
                // Writes the field directly, so loading from XML does not call Modify.
                rho1000 = value;
            }
        }

		#endregion members

		#region Constructors

		/// <summary>
        /// Empty Material Creator
		/// </summary>
        public RelaxationTableByUserAUS()
		{
		}
		
		/// <summary>
        /// Creates new instance
		/// </summary>
        /// <param name="material">Material</param>
        public RelaxationTableByUserAUS(IMatPrestressSteel material)
            : base(material)
		{
		}

        #endregion Class & Constructors

       
        #region Overrides
        protected override double GetFinalRelaxation(double stress)
        {
            if (this.Material == null)
                return 0;

            double comparativeStrength = this.Material.RelaxationComparativeStrength();
            // Ratio of stress to comparative strength, clamped to [0, 1]; the relative result is
            // then scaled back by the stress.
            double ratio = stress / comparativeStrength;
            if (GALVENO.Extension.IsGreater(ratio, 1))
                ratio = 1;
            if (GALVENO.Extension.IsLesser(ratio, 0))
                ratio = 0;
            return CalculateFinalRelaxataion(ratio) * stress;
        }

        protected override double GetRelativeDecreaseOfStress(double stress, double deltat)
        {
            if (this.Material == null)
                return 0;

            double comparativeStrength = this.Material.RelaxationComparativeStrength();
            double ratio = stress / comparativeStrength;
            // A ratio above 1 returns 1 at once instead of being clamped.
            if (GALVENO.Extension.IsGreater(ratio, 1))
                return 1;
            if (GALVENO.Extension.IsLesser(ratio, 0))
                ratio = 0;
            return CalculateRelativeDecreaseOfStress(ratio, deltat);
        }
                
        #endregion Overrides

        #region calculation by AUS
	
        private void GetRelaxationParamsByClass(RelaxationClassTypeAUS relaxationClass, out double rho1000, out double k1, out double k2)
        {
            // Each class selects one index into these parallel arrays; CalculateFinalRelaxataion
            // takes k1 and k2 from here and its Rho1000 from the field.
            double[] rho1000Values = {  8, 2.5, 4, 6 };
            double[] k1Values = { 5.39, 0.66, 1.98, 1.98 };
            double[] k2Values = { 6.7, 9.1, 8, 8 };
            int iIndex = -1;
            switch (relaxationClass)
            {
                case RelaxationClassTypeAUS.Cl_1: iIndex = 0; break;
                case RelaxationClassTypeAUS.Cl_2: iIndex = 1; break;
                case RelaxationClassTypeAUS.Cl_3:
                    {
                        // Cl_3 depends on the material diameter: above 0.015 it takes index 2,
                        // otherwise, or without a material, index 3; classes not listed also take
                        // index 2.
                        if (this.Material != null && Extension.IsGreater(Material.Diameter, 0.015, 1e-6))
                            iIndex = 2;
                        else
                            iIndex = 3;
                        break;
                    }
                default: iIndex = 2; break;
            }
            rho1000 = rho1000Values[iIndex];
            k1 = k1Values[iIndex];
            k2 = k2Values[iIndex];
        }

        private RelaxationClassTypeAUS DetermineRelexationClassByRho1000(double rho1000)
        {
            double toLimit = 7; //default for diameter <= 15.2, RP = 1860 MPa
            double clLimit = 5;
            
            if(this.Material != null && Extension.IsGreater(Material.Diameter, 0.015, 1e-6))
            {
                toLimit = 6; //for diameter > 15.2, RP = 1900 MPa
                clLimit = 3.25;
            }


            // Rho1000 is a fraction and the limits are in percent; e.g. 0.05 becomes 5, which with
            // the small-diameter limits 7 and 5 is neither at least 7 nor below 5, so the result
            // is Cl_3.
            rho1000 *= 100; //limits in percent

            if(Extension.IsGreaterOrEqual(rho1000, toLimit, 1e-10))
                return RelaxationClassTypeAUS.Cl_1;
            if(Extension.IsLesser(rho1000, clLimit, 1e-10))
                return RelaxationClassTypeAUS.Cl_2;
            return RelaxationClassTypeAUS.Cl_3;
        }
	

        private double CalculateFinalRelaxataion(double ratio)
        {
            if (GALVENO.Extension.IsZero(ratio, 1e-9))
                return 0.0;
            //result is relative
            double k1;
            double k2;
            double tempRho1000;
            // Worked example: Cl_2 gives k1 0.66 and k2 9.1; with Rho1000 0.025 and ratio 1 the
            // power term is 1, so 0.66 × 2.5 × e^9.1 × 1e-5 ≈ 0.148. Results are capped at 0.5.
            GetRelaxationParamsByClass(relaxationClass, out tempRho1000, out k1, out k2);
            //eq AUST 6.1.6.4 but ratio changed in [0..1]
            return Math.Min(k1 * (rho1000 * 100) * Math.Exp(k2 * ratio) * 
                            Math.Pow(500, 0.75 * (1 - ratio)) * 1e-5, 
                            0.5);
        }

        private static double CalculateRelativeDecreaseOfStress(double ratio, double deltat)
        {
            if (Extension.IsZero(ratio, 1e-9) || Extension.IsZero(deltat, 1e-9))
                return 0.0;
            //result is relative

            double temp5 = 1;
            // deltat / 3600 turns seconds into hours. When the tolerance check passes, hours
            // divided by 500000 are raised to 0.75 × (1 − ratio); otherwise the factor stays 1.
            // E.g. 3600000 s = 1000 h at ratio 0.7 gives 0.002^0.225 ≈ 0.247.
            if (Extension.IsLesser(deltat / 3600 - 500000,1, 1))
                temp5 = Math.Pow((deltat / 3600) / 500000, 0.75 * (1 - ratio));

            //eq 6.1.6.4 and devide
            return temp5;
		}

        #endregion calculation by AUS
    }
}
