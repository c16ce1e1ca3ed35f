using GALVENO.DataModel;
using System;

namespace GALVENO.StructModel.Libraries.CrossSection.Attributes
{
    /// <summary>
    ///   Atribut, ktery se aplikuje na vsechny tridy, ktere maji nejaka navrhova data, nez jsou z Rs.000.
    ///   Vznikl k doplneni parametru potrebnych pro eurovy posudky a sjednoceni dat mezi cast 
    ///   aplikacni a ze sestavy.
    /// </summary>
    public class DesignDataEN1993Attribute : PersistentBase
    {
        #region constructor
        /// <summary>
        /// Prazdny konstruktor
        /// </summary>
        public DesignDataEN1993Attribute()
        {

        }

        /// <summary>
        /// Kopirovaci konstruktor
        /// </summary>
        /// <param name="source">zdroj</param>
        public DesignDataEN1993Attribute(DesignDataEN1993Attribute source)
        {
            // This copies the same nine properties as Clone, so a new property has to be added in
            // both places. The source must not be null, or the first access throws
            // NullReferenceException. Only this class's own values are copied here; nothing is
            // passed from PersistentBase.
            this.BucklingCurveLTB = source.BucklingCurveLTB;
            this.BucklingCurveYY = source.BucklingCurveYY;
            this.BucklingCurveZZ = source.BucklingCurveZZ;
            // Zj is copied together with its flag, so the copy still records whether the value was
            // calculated automatically or entered.
            this.Zj = source.Zj;
            this.IsCalculatedZj = source.IsCalculatedZj;
            // Ifc and Ift share the single IsCalculatedIfcAndIft flag, so all three have to be
            // copied together to keep them consistent.
            this.Ifc = source.Ifc;
            this.Ift = source.Ift;
            this.IsCalculatedIfcAndIft = source.IsCalculatedIfcAndIft;
            this.Zg = source.Zg;
        }
        #endregion

        #region properties
        /// <summary>
        /// Curve for Buckling around YY. Has value only if th parent ISteelSection parametr has value Params[SectionParamsFN1993.bucklingCurvesSource] = 
        ///                                                        SectionParamsValuesFN1993.bucklingCurvesManually;
        ///     Vychozi krivky "a"(0.21), "b"(0.34),"c"(0.49) a "d"(0.76) se pouzivaji jen pro profily svarovane I. Nalezi k ni pak
        ///     je candidat "a0"(0.13),
        ///     Pro profily valcovane  I a H kategorie S235 a S275 je candidat "a"(0.21)
        ///     Pro profily valcovane  I a H kategorie S355 je candidat "b"(0.34)
        ///     pro ostatni profily se nastavuje jedn krivka "a"(0.21), "b"(0.34),"c"(0.49) a "d"(0.76)
        ///     mozny je jeste vstup vlastnosti hlavni osy y-y "y"
        /// </summary>
        public char BucklingCurveYY { get; set; }

        /// <summary>
        /// Curve for Buckling around ZZ. Has value only if th parent ISteelSection parametr has value Params[SectionParamsFN1993.bucklingCurvesSource] = 
        ///                                                        SectionParamsValuesFN1993.bucklingCurvesManually;
        ///     Vychozi krivky "a"(0.21), "b"(0.34),"c"(0.49) a "d"(0.76) se pouzivaji jen pro profily svarovane I. Nalezi k ni pak
        ///     je candidat "a0"(0.13).
        ///     Pro profily valcovane  I a H kategorie S235 a S275 je candidat "a"(0.21)
        ///     Pro profily valcovane  I a H kategorie S355 je candidat "b"(0.34)
        ///     pro ostatni profily se nastavuje jedn krivka "a"(0.21), "b"(0.34),"c"(0.49) a "d"(0.76).
        ///     Mozny je jeste vstup vlastnosti hlavni osy z-z "z"
        ///. 
        /// </summary>
        public char BucklingCurveZZ { get; set; }

        /// <summary>
        /// Curve for lateral torsional buckling. Has value only if th parent ISteelSection parametr has value Params[SectionParamsFN1993.bucklingCurvesSource] = 
        ///                                                        SectionParamsValuesFN1993.bucklingCurvesManually;
        ///     Vychozi krivky "a"(0.21), "b"(0.34),"c"(0.49) a "d"(0.76) se pouzivaji jen pro profily svarovane I. Nalezi k ni pak
        ///     je candidat "a0"(0.13),
        ///     Pro profily valcovane  I a H kategorie S235 a S275 je candidat "a"(0.21)
        ///     Pro profily valcovane  I a H kategorie S355 je candidat "b"(0.34)
        ///     pro ostatni profily se nastavuje jedn krivka "a"(0.21), "b"(0.34),"c"(0.49) a "d"(0.76)
        ///. 
        /// </summary>
        public char BucklingCurveLTB { get; set; }

        /// <summary>
        /// koeficient shear lag zmenseni plochy
        /// </summary>
        public double Zj { get; set; }

        /// <summary>
        ///  Has value true if the Zj has been calculated automaticaly in the module
        /// </summary>
        public bool IsCalculatedZj { get; set; }
        /// <summary>
        /// inertia second moment of flange
        /// </summary>
        public double Ifc { get; set; }
        /// <summary>
        /// inertia second moment of compressed and tensed flange
        /// </summary>
        public double Ift { get; set; }

        /// <summary>
        ///  Has value true if the Ifc and Ift has been calculated automaticaly in the module
        /// </summary>
        public bool IsCalculatedIfcAndIft { get; set; }

        /// <summary>
        ///     faktor Zg k zohldnení zhlaví u K uzlů
        /// </summary>
        public double Zg
        {
            // As an auto-property with no initializer, Zg is 0.0 on an object built by the empty
            // constructor until it is set.
            get;
            set;
        }
        #endregion

        #region public methods
        /// <summary>
        /// Level 1 clone.
        /// </summary>
        /// <returns>iClone of this object.</returns>
        public override Object Clone()
        {
            // The base clone is followed by reassignment of all nine values so that the copy holds
            // them whether or not the base clone carries them over. Every property is a char,
            // double or bool, so the clone shares no state with this object. This list must stay
            // in step with the copy constructor.
            DesignDataEN1993Attribute clone = base.Clone() as DesignDataEN1993Attribute;
            clone.BucklingCurveLTB = this.BucklingCurveLTB;
            clone.BucklingCurveYY = this.BucklingCurveYY;
            clone.BucklingCurveZZ = this.BucklingCurveZZ;
            clone.Zj = this.Zj;
            clone.IsCalculatedZj = this.IsCalculatedZj;
            // The setters are plain auto-properties, so the order of these assignments does not
            // matter.
            clone.IsCalculatedIfcAndIft = this.IsCalculatedIfcAndIft;
            clone.Ifc = this.Ifc;
            clone.Ift = this.Ift;
            clone.Zg = this.Zg;
            return clone;
        }
        #endregion  
    }
}
