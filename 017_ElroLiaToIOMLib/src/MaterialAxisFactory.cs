/*
 * Copies strength values from the native material in m_avmMaterial into code-specific material
 * objects, with one setter per design code and material family. Each setter scales every strength
 * it reads by stressCoeff. Some setters also write fixed partial or overstrength factors. Dispose
 * runs Destruct, so callers wrap instances in a using block, as MaterialProvider does.
 */
using System;
using ElroLia;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Material;
using PrideZa.Plugin;

namespace ElroLiaToIOMLib
{
    public unsafe partial class MaterialAxisFactory : IDisposable
    {
        private ModelBIM m_ModelBIM;
        private IElroLiaMaterial* m_avmMaterial;
        private CountryCode m_countryCode;
        /// <summary>
        /// Every strength read through Input is multiplied by this factor before it is stored: a
        /// GetFy value of 235 is stored as fy 235000. The field is static, so all instances share
        /// one value.
        /// </summary>
        private static double stressCoeff = 1000.0;

        private void SetSteelEc2(MatSteelEc2 material)
        {
            double fy = Input.GetFy(m_avmMaterial);
            material.fy = stressCoeff * fy;
            double fu = Input.GetFu(m_avmMaterial);
            material.fu = stressCoeff * fu;
            double fy40 = Input.GetFy40(m_avmMaterial);
            material.fy40 = stressCoeff * fy40;
            double fu40 = Input.GetFu40(m_avmMaterial);
            material.fu40 = stressCoeff * fu40;
            // KeepAlive keeps this instance reachable until the pointer reads above have finished,
            // so it cannot be collected while m_avmMaterial is still being read. Every setter ends
            // the same way.
            GC.KeepAlive(this);
        }

        private void SetSteelIND(MatSteelIND material)
        {
            double fy = Input.GetFy(m_avmMaterial);
            material.fy = stressCoeff * fy;
            double fu = Input.GetFu(m_avmMaterial);
            material.fu = stressCoeff * fu;

            // Fixed overstrength factors of 1.25 are written for both fu and fy instead of being
            // read from the material; the HKG setter uses the same values.
            material.GammaOVfu = 1.25;
            material.GammaOVfy = 1.25;
            GC.KeepAlive(this);
        }

        private void SetSteelAISC(MatSteelAISC material)
        {
            double fy = Input.GetFy(m_avmMaterial);
            material.fy = stressCoeff * fy;
            double fu = Input.GetFu(m_avmMaterial);
            material.fu = stressCoeff * fu;
            double fy40 = Input.GetFy40(m_avmMaterial);
            material.fy40 = stressCoeff * fy40;
            double fu40 = Input.GetFu40(m_avmMaterial);
            material.fu40 = stressCoeff * fu40;
            GC.KeepAlive(this);
        }

        private void SetSteelCISC(MatSteelCISC material)
        {
            double fy = Input.GetFy(m_avmMaterial);
            material.fy = stressCoeff * fy;
            double fu = Input.GetFu(m_avmMaterial);
            material.fu = stressCoeff * fu;
            GC.KeepAlive(this);
        }

        private void SetSteelAUS(MatSteelAUS material)
        {
            double fy = Input.GetFy(m_avmMaterial);
            material.fy = stressCoeff * fy;
            double fu = Input.GetFu(m_avmMaterial);
            material.fu = stressCoeff * fu;

            // The Australian factors are a fixed 1.3 for both fu and fy. The CHN setter writes
            // 1.1, and the RUS setter writes a single GammaM of 1.03.
            material.PhiOMFu = 1.3;
            material.PhiOMFy = 1.3;
            GC.KeepAlive(this);
        }

        private void SetSteelRUS(MatSteelRUS material)
        {
            double fy = Input.GetFy(m_avmMaterial);
            material.fy = stressCoeff * fy;
            double fu = Input.GetFu(m_avmMaterial);
            material.fu = stressCoeff * fu;
            material.GammaM = 1.03;
            GC.KeepAlive(this);
        }

        private void SetSteelHKG(MatSteelHKG material)
        {
            double fy = Input.GetFy(m_avmMaterial);
            material.fy = stressCoeff * fy;
            double fu = Input.GetFu(m_avmMaterial);
            material.fu = stressCoeff * fu;

            material.GammaOVfu = 1.25;
            material.GammaOVfy = 1.25;
            GC.KeepAlive(this);
        }

        private void SetSteelCHN(MatSteelCHN material)
        {
            double fy = Input.GetFy(m_avmMaterial);
            material.fy = stressCoeff * fy;
            double fu = Input.GetFu(m_avmMaterial);
            material.fu = stressCoeff * fu;
            material.PhiOMFu = 1.1;
            material.PhiOMFy = 1.1;
            GC.KeepAlive(this);
        }


        /// <summary>
        /// Concrete setters read only GetFck, and the field it lands in depends on the code: Fck
        /// here, Fcc for ACI, CAN and AUS, and Fcu for HKG.
        /// </summary>
        private void SetConcreteEc2(MatConcreteEc2 material)
        {
            double theFck = Input.GetFck(m_avmMaterial);
            material.Fck = stressCoeff * theFck;
            GC.KeepAlive(this);
        }

        private void SetConcreteIND(MatConcreteIND material)
        {
            double theFck = Input.GetFck(m_avmMaterial);
            material.Fck = stressCoeff * theFck;
            GC.KeepAlive(this);
        }

        private void SetConcreteSIA(MatConcreteSIA material)
        {
            double theFck = Input.GetFck(m_avmMaterial);
            material.Fck = stressCoeff * theFck;
            // Only the SIA setter sets this flag, which asks the material to derive its remaining
            // values.
            material.CalculateDependentValues = true;
            GC.KeepAlive(this);
        }

        private void SetConcreteACI(MatConcreteACI material)
        {
            double theFck = Input.GetFck(m_avmMaterial);
            material.Fcc = stressCoeff * theFck;
            GC.KeepAlive(this);
        }

        private void SetConcreteCAN(MatConcreteCAN material)
        {
            double theFck = Input.GetFck(m_avmMaterial);
            material.Fcc = stressCoeff * theFck;
            GC.KeepAlive(this);
        }

        private void SetConcreteAUS(MatConcreteAUS material)
        {
            double theFck = Input.GetFck(m_avmMaterial);
            material.Fcc = stressCoeff * theFck;
            GC.KeepAlive(this);
        }

        private void SetConcreteRUS(MatConcreteRUS material)
        {
            double theFck = Input.GetFck(m_avmMaterial);
            material.Fck = stressCoeff * theFck;
            GC.KeepAlive(this);
        }

        private void SetConcreteCHN(MatConcreteCHN material)
        {
            double theFck = Input.GetFck(m_avmMaterial);
            material.Fck = stressCoeff * theFck;
            GC.KeepAlive(this);
        }

        private void SetConcreteHKG(MatConcreteHKG material)
        {
            double theFck = Input.GetFck(m_avmMaterial);
            material.Fcu = stressCoeff * theFck;
            GC.KeepAlive(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Destruct runs only on the explicit dispose path; when disposing is false, nothing is
            // released here.
            if (disposing)
            {
                this.Destruct();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime not to finalize this instance once it has been disposed.
            GC.SuppressFinalize(this);
        }
    }
}
