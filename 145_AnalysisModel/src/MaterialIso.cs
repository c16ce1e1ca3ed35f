/*
 * Carries the constants of an isotropic elastic material and writes them as one MAT1 card line.
 * The constants are Emodulus, Gmodulus, Nu, Rho, A and TRef. Values live in public
 * auto-properties. Constructors either zero them or copy them from another instance. ToString
 * formats each double through NastranFormat before placing the results in fixed fields.
 */
using System;
using System.Globalization;
using PrideZa.Diagnostics;

namespace AnalysisModel
{
    public class MaterialIso : AnalysisElemBase
    {
        #region Public members
        public int ID { get; set; }
        // modulus of elasticity
        public double Emodulus { get; set; }

        // shear modulus 
        public double Gmodulus { get; set; }

        // nu
        public double Nu { get; set; }

        //  mass density
        public double Rho { get; set; }

        // thermal expansion coefficient
        public double A { get; set; }


        // temperature for which was calculated thermal expansion coefficient
        public double TRef { get; set; }



        /// <summary>
        /// All values start at zero. An unset material therefore prints ID 0 and zeros in every
        /// numeric field.
        /// </summary>
        public MaterialIso()
        {
            ID = 0;
            Emodulus = 0.0;
            Gmodulus = 0.0;
            Nu = 0.0;
            Rho = 0.0;
            A = 0.0;
            TRef = 0.0;

        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="src">Source object.</param>
        public MaterialIso(MaterialIso src) : base()
        {
            // Copies all seven properties one by one. A null src throws on the first read.
            ID = src.ID;
            Emodulus = src.Emodulus;
            Gmodulus = src.Gmodulus;
            Nu = src.Nu;
            Rho = src.Rho;
            A = src.A;
            TRef = src.TRef;
        }

        #endregion Public methods

        #region ToString override

        /// <summary>
        /// Method overrides base ToString method.
        /// </summary>
        /// <returns>NASTRAN representation of meterial.</returns>
        public override String ToString()
        {
            // Formatting order matches the field order below, so a new property must be added in
            // both places.
            String emod = NastranFormat.DoubleToStringFormated(Emodulus);
            String gmod = NastranFormat.DoubleToStringFormated(Gmodulus);
            String nu = NastranFormat.DoubleToStringFormated(Nu);
            String rho = NastranFormat.DoubleToStringFormated(Rho);
            String a = NastranFormat.DoubleToStringFormated(A);
            String tref = NastranFormat.DoubleToStringFormated(TRef);

            // Eight 8-wide fields make a 64-character line: MAT1, ID, Emodulus, Gmodulus, Nu, Rho,
            // A, TRef. Text longer than 8 characters widens its field instead of being cut.
            return string.Format(
                CultureInfo.InvariantCulture
                , "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}"
                , "MAT1"
                , ID
                , emod
                , gmod
                , nu
                , rho
                , a
                , tref);

        }


        #endregion ToString override

    }
}
