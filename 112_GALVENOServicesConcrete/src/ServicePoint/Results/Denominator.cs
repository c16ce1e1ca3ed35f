using GALVENO.Analysis;
using System;
using GALVENO.Results.Checks;
using GALVENO.Services.NonConformity;
using GALVENO.DataModel;
using GALVENO.Geometry2D;

namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    /// <summary>
    /// Section and tendon values gathered for the denominator of loss formula 5.46; Denominator
    /// itself is not computed here and stays 0 until assigned.
    /// </summary>
    [Serializable]
    public class Denominator_5_46
    {
        /// <summary>
        /// concreteChars and tendonChars must be non-null, since their members are read without
        /// checks.
        /// </summary>
        public Denominator_5_46(ISectModelCalcChar concreteChars, ISectModelCalcChar tendonChars, Double phi)
        {
            ConcreteModulus = concreteChars.E;
            ConcreteInertiaY = concreteChars.Iy;
            ConcreteInertiaZ = concreteChars.Iz;
            // The tendon modulus comes from tendonChars while the inertias come from
            // concreteChars; swapping the arguments silently mixes materials.
            PrestressModulus = tendonChars.E;
            TendonCentroidY = tendonChars.Cgy;
            TendonCentroidZ = tendonChars.Cgz;
            // ConcreteArea and TendonArea are never set by this constructor and have private
            // setters, so they always read 0.
            Phi = phi;
        }

        /// <summary>
        /// <para>Модуль упругости арматуры</para>
        /// <para>Module of elasticity of tendon</para>
        /// </summary>
        public Double PrestressModulus { get; set; }

        /// <summary>
        /// Модуль упругости бетона
        /// </summary>
        public Double ConcreteModulus { get; set; }

        /// <summary>
        /// <para>Площадь сечения бетона</para>
        /// <para>Area of the cross section of concrete</para>
        /// </summary>
        public double ConcreteArea { get; private set; }

        /// <summary>
        /// <para>Момент инерции сечения бетона (при повороте вокруг оси Y)</para>
        /// <para>Moment of inertia of the cross section of concrete</para>
        /// </summary>
        public double ConcreteInertiaY { get; private set; }

        /// <summary>
        /// <para>Момент инерции сечения бетона (при повороте вокруг оси Z)</para>
        /// <para>Moment of inertia of the cross section of concrete</para>
        /// </summary>
        public double ConcreteInertiaZ { get; private set; }

        /// <summary>
        /// <para>Площадь сечения арматуры</para>
        /// <para>Area of the cross section of the tendon</para>
        /// </summary>
        public double TendonArea { get; private set; }

        /// <summary>
        /// <para>Эксцентриситет продольной силы (по оси Y)</para>
        /// <para>Eccentricity of the longitudinal force (Y-axis)</para>
        /// </summary>
        public double TendonCentroidY { get; private set; }

        /// <summary>
        /// <para>Эксцентриситет продольной силы (по оси Z)</para>
        /// <para>Eccentricity of the longitudinal force (Z-axis)</para>
        /// </summary>
        public double TendonCentroidZ { get; private set; }
        /// <summary>
        /// <para>Знаменатель</para>
        /// <para>Denominator</para>
        /// </summary>
        public double Denominator { get; set; }

        /// <summary>
        /// Коэффициент старения бетона.
        /// </summary>
        public double Phi { get; private set; }
    }

    /// <summary>
    /// Base for results of action stages in a section; it always reports Success with equal check
    /// and limit values of 10, so it never fails a check.
    /// </summary>
    [Serializable]
    public abstract class ResActionStagesInSection: IResultCheckBase
    {
        protected ResActionStagesInSection() { }
        /// <summary>
        /// Получает или задает расчет потерь напряжений в предварительно напряженном семени
        /// </summary>
        public IResLongthermLosses ResLongthermLosses { get; set; }
        /// <summary>
        /// Напряженное состояние в сечении предварительно напряженного элемента, которое соответствует задержке в приложении
        /// </summary>
        public IResInitialStateOfCrossSection ResInitialStateOfCrossSection { get; set; }

        public CheckResult Result
        {
            get { return CheckResult.Passed; }
        }

        public double CheckValue
        {
            get { return 10; }
        }

        public double LimitCheckValue
        {
            get { return 10; }
        }

        public INonConformityInSection NonConformityInSection
        {
            // No nonconformity, an empty calculator id and CalculationType 0 are returned rather
            // than thrown, unlike the member result records.
            get { return null; }
        }

        public Guid CalculatorId
        {
            get { return Guid.Empty; }
        }

        public CalculationType Check
        {
            get { return 0; }
        }
    }
}
