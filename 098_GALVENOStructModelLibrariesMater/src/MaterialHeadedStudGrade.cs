/*
 * Holds a headed stud grade as a material: its strengths, elongation, country code and two MPRL
 * identifiers. Every public setter stores the value and then calls Modify. The constructors and
 * the default routine write the backing fields directly and so skip that call. The parameterless
 * constructor loads fixed default strengths and industrial thermal states, while the copy
 * constructor used by Clone assigns only the listed fields.
 */
using System;
using System.Xml.Serialization;
using GALVENO.DataModel;
using GALVENO.StructModel.Libraries.Material;


namespace GALVENO.StructModel.Libraries.Material
{
    public class MaterialHeadedStudGrade : MaterialBase, IMatHeadedStudGrade
    {
        // Pevnost v tahu
        private double myFub = 0;
        private double myFyb = 0;

        private double elongation = 0;
        private CountryCode countryCode;
        /// <summary>
        /// Both MPRL identifiers stay Guid.Empty until a setter or the copy constructor assigns
        /// them.
        /// </summary>
        private Guid myMprlElementID = Guid.Empty;
        private Guid myMprlTableID = Guid.Empty;

        public MaterialHeadedStudGrade()
        {
            SetDefaultPropertiesFromCode(0);
        }
        /// <summary>
        /// The thermal states set by the defaults are not assigned here, and Modify is not called.
        /// </summary>
        public MaterialHeadedStudGrade(MaterialHeadedStudGrade another)
        {
            Name = another.Name;
            myFub = another.myFub;
            myFyb = another.myFyb;
            elongation = another.elongation;
            countryCode = another.countryCode;
            myMprlElementID = another.myMprlElementID;
            myMprlTableID = another.myMprlTableID;
        }
        public double fub
        {
            get
            {
                return myFub;
            }
            set
            {
                // Modify runs after every assignment, even when the new value equals the old one.
                myFub = value;
                Modify();
            }
        }

        public double fyb
        {
            get
            {
                return myFyb;
            }
            set
            {
                myFyb = value;
                Modify();
            }
        }
        public double Elongation
        {
            get
            {
                return elongation;
            }
            set
            {
                elongation = value;
                Modify();
            }
        }

        public CountryCode Code
        {
            get
            {
                return countryCode;
            }
            set
            {
                countryCode = value;
                Modify();
            }
        }

        public Guid MprlElementID
        {
            get
            {
                return myMprlElementID;
            }
            set
            {
                myMprlElementID = value;
                Modify();
            }
        }

        public Guid MprlTableID
        {
            get
            {
                return myMprlTableID;
            }
            set
            {
                myMprlTableID = value;
                Modify();
            }
        }

        /// <summary>
        /// The clone carries exactly the fields the copy constructor assigns.
        /// </summary>
        public override object Clone()
        {
            return new MaterialHeadedStudGrade(this);
        }
        /// <summary>
        /// position is ignored, so every code position gives the same defaults. Elongation and
        /// country code are left unchanged, and on a new instance they keep their zero defaults.
        /// </summary>
        protected override void SetDefaultPropertiesFromCode(int position)
        {
            myFub = 400000000;
            myFyb = 240000000;

            StateOfThermalExpansion = ThermalExpansionState.Industrial;
            StateOfThermalConductivity = ThermalConductivityState.Industrial;
            StateOfThermalSpecificHeat = ThermalSpecificHeatState.Industrial;
            StateOfThermalStressStrain = ThermalStressStrainState.Industrial;
            StateOfThermalStrain = ThermalStrainState.Industrial;
        }
    }
}
