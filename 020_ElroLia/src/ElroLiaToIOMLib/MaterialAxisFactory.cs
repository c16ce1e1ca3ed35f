/*
 * Fills design-code-specific material objects with strengths read from one native material. Each
 * Set* method reads values from m_avmMaterial through the Module1 getters and multiplies each by
 * stressCoeff before storing it. Steel methods set fy and fu, and some also set the 40 variants or
 * fixed factors. Concrete methods write the single compressive value into whichever property that
 * code's type uses. Dispose(true) runs ReleaseResources and suppresses finalization.
 */
using ElroLia;
using CI.IdeaSection;
using SyneLin.OpenModel;
using SyneLin.OpenModel.ApplicationData;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Geometry2D;
using SyneLin.OpenModel.Model;
using SyneLin.OpenModel.Connection;
using System;
using ElroLia.Developer.Helper;
using System.Runtime.InteropServices;
using static ElroLiaToIOMLib.Module1;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.Common;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.LoadEffect;
using SyneLin.OpenModel.Result;
using PrideZa.Plugin;
using SyneLin.OpenModel.Material;
using SyneLin.MprlService.Criterion;

namespace ElroLiaToIOMLib
{
    public partial class MaterialAxisFactory : IDisposable
    {
        private ModelBIM m_ModelBIM;
        /// <summary>
        /// Native material pointer read by every Set* method; it must stay valid while they run.
        /// </summary>
        private unsafe IElroLiaMaterial* m_avmMaterial;
        private CountryCode m_countryCode;
        /// <summary>
        /// Scale factor applied to every strength read here. Example: a native value of 0.355 is
        /// stored as 355.
        /// </summary>
        private static double stressCoeff = 1000.0;

        private unsafe void SetSteelEc2(MatSteelEc2 material)
        {
            // Ec2 and AISC also copy the fy40/fu40 pair, with the same scaling; the other steel
            // codes set only fy and fu.
            double _fy = stressCoeff * GetMaterialFy(m_avmMaterial);
            material.fy = _fy;

            double _fu = stressCoeff * GetMaterialFu(m_avmMaterial);
            material.fu = _fu;

            double _fy40 = stressCoeff * GetMaterialFy40(m_avmMaterial);
            material.fy40 = _fy40;

            double _fu40 = stressCoeff * GetMaterialFu40(m_avmMaterial);
            material.fu40 = _fu40;
        }

        private unsafe void SetSteelIND(MatSteelIND material)
        {
            double _fy = stressCoeff * GetMaterialFy(m_avmMaterial);
            material.fy = _fy;

            double _fu = stressCoeff * GetMaterialFu(m_avmMaterial);
            material.fu = _fu;

            // The overstrength factors are fixed at 1.25 whatever the native material holds; HKG
            // uses the same values.
            material.GammaOVfu = 1.25;
            material.GammaOVfy = 1.25;
        }

        private unsafe void SetSteelAISC(MatSteelAISC material)
        {
            double _fy = stressCoeff * GetMaterialFy(m_avmMaterial);
            material.fy = _fy;

            double _fu = stressCoeff * GetMaterialFu(m_avmMaterial);
            material.fu = _fu;

            double _fy40 = stressCoeff * GetMaterialFy40(m_avmMaterial);
            material.fy40 = _fy40;

            double _fu40 = stressCoeff * GetMaterialFu40(m_avmMaterial);
            material.fu40 = _fu40;
        }
        private unsafe void SetSteelCISC(MatSteelCISC material)
        {
            double _fy = stressCoeff * GetMaterialFy(m_avmMaterial);
            material.fy = _fy;

            double _fu = stressCoeff * GetMaterialFu(m_avmMaterial);
            material.fu = _fu;
        }
        private unsafe void SetSteelAUS(MatSteelAUS material)
        {
            double _fy = stressCoeff * GetMaterialFy(m_avmMaterial);
            material.fy = _fy;

            double _fu = stressCoeff * GetMaterialFu(m_avmMaterial);
            material.fu = _fu;

            // Fixed factor 1.3 for both fu and fy; CHN sets the same pair to 1.1.
            material.PhiOMFu = 1.3;
            material.PhiOMFy = 1.3;
        }

        private unsafe void SetSteelRUS(MatSteelRUS material)
        {
            double _fy = stressCoeff * GetMaterialFy(m_avmMaterial);
            material.fy = _fy;

            double _fu = stressCoeff * GetMaterialFu(m_avmMaterial);
            material.fu = _fu;

            // Fixed partial factor 1.03, not read from the native material.
            material.GammaM = 1.03;
        }

        private unsafe void SetSteelHKG(MatSteelHKG material)
        {
            double _fy = stressCoeff * GetMaterialFy(m_avmMaterial);
            material.fy = _fy;

            double _fu = stressCoeff * GetMaterialFu(m_avmMaterial);
            material.fu = _fu;

            material.GammaOVfu = 1.25;
            material.GammaOVfy = 1.25;
        }
        private unsafe void SetSteelCHN(MatSteelCHN material)
        {
            double _fy = stressCoeff * GetMaterialFy(m_avmMaterial);
            material.fy = _fy;

            double _fu = stressCoeff * GetMaterialFu(m_avmMaterial);
            material.fu = _fu;

            material.PhiOMFu = 1.1;
            material.PhiOMFy = 1.1;
        }

        private unsafe void SetConcreteEc2(MatConcreteEc2 material)
        {
            double _fck = stressCoeff * GetMaterialFck(m_avmMaterial);
            material.Fck = _fck;
        }

        private unsafe void SetConcreteIND(MatConcreteIND material)
        {
            double _fck = stressCoeff * GetMaterialFck(m_avmMaterial);
            material.Fck = _fck;
        }
        private unsafe void SetConcreteSIA(MatConcreteSIA material)
        {
            double _fck = stressCoeff * GetMaterialFck(m_avmMaterial);
            material.Fck = _fck;
            // Unlike the other concrete codes, SIA also turns on CalculateDependentValues after
            // setting Fck.
            material.CalculateDependentValues = true;
        }
        private unsafe void SetConcreteACI(MatConcreteACI material)
        {
            double _fck = stressCoeff * GetMaterialFck(m_avmMaterial);
            // The native characteristic strength goes into Fcc here, as it does for CAN and AUS.
            material.Fcc = _fck;
        }

        private unsafe void SetConcreteCAN(MatConcreteCAN material)
        {
            double _fck = stressCoeff * GetMaterialFck(m_avmMaterial);
            material.Fcc = _fck;
        }
        private unsafe void SetConcreteAUS(MatConcreteAUS material)
        {
            double _fck = stressCoeff * GetMaterialFck(m_avmMaterial);
            material.Fcc = _fck;
        }

        private unsafe void SetConcreteRUS(MatConcreteRUS material)
        {
            double _fck = stressCoeff * GetMaterialFck(m_avmMaterial);
            material.Fck = _fck;
        }
        private unsafe void SetConcreteCHN(MatConcreteCHN material)
        {
            double _fck = stressCoeff * GetMaterialFck(m_avmMaterial);
            material.Fck = _fck;
        }

        private unsafe void SetConcreteHKG(MatConcreteHKG material)
        {
            double _fck = stressCoeff * GetMaterialFck(m_avmMaterial);
            // For HKG the same scaled value is stored as Fcu.
            material.Fcu = _fck;
        }

        /// <summary>
        /// Only disposing == true releases resources; false does nothing.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseResources();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
