/*
 * Holds the buckling inputs and results for one system-length part as plain settable values. These
 * are the coefficients about each axis, for the combined case and for lateral-torsional buckling,
 * plus the actual buckling lengths, the critical moment and the deflection and console settings
 * per axis. Lateral-torsional quantities exist in a single form and in separate upper-side and
 * bottom-side forms. SystemLength1D.OnLoad copies the single values into both side values for data
 * stored before version 1. No member computes anything, so whoever writes these values must keep
 * the two forms consistent.
 */
using GALVENO.DataModel;
using System.Xml.Serialization;
using SyneLin.BriviDex;

namespace GALVENO.StructModel.Structure
{
    /// <summary>
    /// Class for buckling coefficients of member part.
    /// BucklingCoefficients contain all needed variables fro calculation of buckling coefficients Kyy, Kzz, Kz_ltb ...
    /// </summary>
    [BriviDexIgnoreClass]
    public class BucklingCoefficients : PersistentBase, IBucklingCoefficients

    {
        public BucklingCoefficients()
        {
            // The five coefficients start at 1, while every other numeric property keeps the
            // default 0 until set.
            Kyy = Kzz = Kz_ltb = Kw = Kyz = 1;
        }
        public double Kyy { get; set; }
        public double Kzz { get; set; }
        public double l1 { get; set; }
        public double Kz_ltb { get; set; }
        public double Kw { get; set; }
        public double Kyz { get; set; }
        public double act_L0Y { get; set; }
        public double act_L0Z { get; set; }
        public double act_L0YZ { get; set; }
        public double act_L0LTB { get; set; }

        /// <summary>
        /// The side-specific lengths, coefficients and moments are set from act_L0LTB, Kw, Kz_ltb
        /// and Mcr by the version-1 upgrade in SystemLength1D.OnLoad when older data lacks them.
        /// </summary>
        private double act_L0LTBUpperSide;

        public double Act_L0LTBUpperSide
        {
            get { return act_L0LTBUpperSide; }
            set { act_L0LTBUpperSide = value; }
        }
        private double act_L0LTBBottomSide;

        public double Act_L0LTBBottomSide
        {
            get { return act_L0LTBBottomSide; }
            set { act_L0LTBBottomSide = value; }
        }
        private double kzzUpperSide;

        public double KzzUpperSide
        {
            get { return kzzUpperSide; }
            set { kzzUpperSide = value; }
        }
        private double kwUpperSide;

        public double KwUpperSide
        {
            get { return kwUpperSide; }
            set { kwUpperSide = value; }
        }
        private double kzzBottomSide;

        public double KzzBottomSide
        {
            get { return kzzBottomSide; }
            set { kzzBottomSide = value; }
        }
        private double kwBottomSide;

        public double KwBottomSide
        {
            get { return kwBottomSide; }
            set { kwBottomSide = value; }
        }
        private double mcrUpperSide;

        public double McrUpperSide
        {
            get { return mcrUpperSide; }
            set { mcrUpperSide = value; }
        }
        private double mcrBottomSide;

        public double McrBottomSide
        {
            get { return mcrBottomSide; }
            set { mcrBottomSide = value; }
        }

        public double DefYY { get; set; }
        public double DefZZ { get; set; }
        public ConsoleDefinition ConsoleDefinitionYY { get; set; }
        public ConsoleDefinition ConsoleDefinitionZZ { get; set; }

        public bool ConsoleYY { get; set; }

        public bool ConsoleZZ { get; set; }

        /// <summary>
        /// Mom.Mkrit
        /// </summary>
        public double Mcr { get; set; }
    }
}
