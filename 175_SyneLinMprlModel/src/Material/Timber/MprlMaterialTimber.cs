/*
 * Defines a timber material stamped Timber with the Common country code. It stores six independent
 * strengths, Ft, Ft90, Fc, Fc90, Fm and Fv, each defaulting to 0. It implements neither
 * IPropertyBuild nor Clone.
 */
using GALVENO;
using GALVENO.DataModel;

namespace SyneLin.MprlModel.Material.Timber
{
    public class MprlMaterialTimber : MprlMaterialBase, IMprlMaterialTimber
    {
        public MprlMaterialTimber()
        {
            MaterialType = MaterialType.Timber;
            CountryCode = CountryCode.Common;
        }

        private double ft;
        public double Ft
        {
            get { return ft; }
            set { ft = value; }
        }


        /// <summary>
        /// Ft90 is kept apart from Ft. Nothing derives one from the other, and Fc90 works the same
        /// way against Fc.
        /// </summary>
        private double ft90;
        public double Ft90
        {
            get { return ft90; }
            set { ft90 = value; }
        }


        private double fc;
        public double Fc
        {
            get { return fc; }
            set { fc = value; }
        }


        private double fc90;
        public double Fc90
        {
            get { return fc90; }
            set { fc90 = value; }
        }


        private double fm;
        public double Fm
        {
            get { return fm; }
            set { fm = value; }
        }


        private double fv;
        public double Fv
        {
            get { return fv; }
            set { fv = value; }
        }
    }
}
