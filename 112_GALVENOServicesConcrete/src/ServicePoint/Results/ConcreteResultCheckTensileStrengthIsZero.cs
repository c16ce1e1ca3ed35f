using GALVENO.Results.Checks;
using GALVENO.Services.Concrete.SectionModel;
using System;
using System.Runtime.InteropServices;

namespace GALVENO.Services.Concrete.ServicePoint.Results
{
	/// <summary>
	/// Предельные значения для построения диаграмм контрольных точек
	/// </summary>
	public class LimitatedValues
	{
		/// <summary>
		/// Констуктор по умолчанию
		/// </summary>
		public LimitatedValues()
		{
			// These defaults match the optional parameter defaults of the last constructor, so
			// both ways of building an instance give the same state.
			LimCheckValue = 1;
			MaxDisplayLimCheckValue = 10;
			DecompressionDist = null;
			DeltaSigma = null;
			CheckNullStrain = false;
			CoeffTensileStress = null;
			CheckPoint = null;
		}

		/// <summary>
		/// Инициализирует экземпляр класса <see cref="LimitatedValues"/>
		/// </summary>
		/// <param name="limitChekValue">Граничное значение для ограничения по контрольному параметру.</param>
		/// <param name="maxDisplayLimCheckValue">Максимальное ограничение по контрольному параметру для отображения диаграмм.</param>
		public LimitatedValues(double limitChekValue, double maxDisplayLimCheckValue)
		{
			// Only the two limits are set here. The chaining constructors leave the nullable
			// values null and CheckNullStrain false unless they assign them.
			LimCheckValue = limitChekValue;
			MaxDisplayLimCheckValue = maxDisplayLimCheckValue;
		}

        /// <summary>
        /// Инициализирует экземпляр класса <see cref="LimitatedValues"/>
        /// </summary>
        public LimitatedValues(double limitChekValue, double maxDisplayLimCheckValue, IResultCheckPoint checkPoint)
            : this(limitChekValue, maxDisplayLimCheckValue)
        {
            this.CheckPoint = checkPoint;
        }

        /// <summary>
        /// Only Limitations is filled. CheckPoint, DecompressionDist, DeltaSigma and
        /// CoeffTensileStress stay null.
        /// </summary>
        public LimitatedValues(double limitChekValue, double maxDisplayLimCheckValue, DiagramsLimitation limitations)
            : this(limitChekValue, maxDisplayLimCheckValue)
        {
            this.Limitations = limitations;
        }

        /// <summary>
        /// Инициализирует экземпляр класса <see cref="LimitatedValues"/>
        /// </summary>
        /// <param name="limitChekValue">Граничное значение для ограничения по контрольному параметру.</param>
        /// <param name="maxDisplayLimCheckValue">Максимальное ограничение по контрольному параметру для отображения диаграмм.</param>
        /// <param name="decompressionDist">Расстояние от поверхности для оценки декомпрессии.</param>
        /// <param name="coeffTensileStress">Коэффициент привышения предельной прочности на растяжение.</param>
        /// <param name="limitations">Ограничения для предельных значений.</param>
        public LimitatedValues(double limitChekValue, double maxDisplayLimCheckValue, double? decompressionDist, double? coeffTensileStress, DiagramsLimitation limitations)
            : this(limitChekValue, maxDisplayLimCheckValue)
        {
            DecompressionDist = decompressionDist;
            Limitations = limitations;
            CoeffTensileStress = coeffTensileStress;
        }

        /// <summary>
        /// Инициализирует экземпляр класса <see cref="LimitatedValues"/>
        /// </summary>
        /// <param name="limitChekValue">Граничное значение для ограничения по контрольному параметру.</param>
        /// <param name="maxDisplayLimCheckValue">Максимальное ограничение по контрольному параметру для отображения диаграмм.</param>
        /// <param name="decompressionDist">Расстояние от поверхности для оценки декомпрессии.</param>
        /// <param name="deltaSigma">Изменение напряжения в КТ во времени.</param>
        /// <param name="coeffTensileStress">Коэффициент привышения предельной прочности на растяжение.</param>
        /// <param name="checkNullStrain">Вычислять ли коэф. запаса, если напряжение (до потерь) = 0.0.</param>
        public LimitatedValues(double limitChekValue = 1, double maxDisplayLimCheckValue = 10, double? decompressionDist = null, double? deltaSigma = null, double? coeffTensileStress = null, bool checkNullStrain = false)
            : this(limitChekValue, maxDisplayLimCheckValue)
        {
            DecompressionDist = decompressionDist;
            DeltaSigma = deltaSigma;
            CheckNullStrain = checkNullStrain;
            CoeffTensileStress = coeffTensileStress;
        }

        /// <summary>
        /// Действие обновления напряжения и изменения напряжения  
        /// </summary>
        public Action<ResultCheckPoint,ITendonComponent, double?> UpdateSigmaDelta { get; set; }

        /// <summary>
        /// Ограничения для предельных значений.
        /// </summary>
        public DiagramsLimitation Limitations { get; private set; }

        /// <summary>
        /// Контрольная точка (нужно для построения диограмм для всех арматур)
        /// </summary>
        public IResultCheckPoint CheckPoint { get; private set; }

		/// <summary>
		/// Граничное значение для ограничения по контрольному параметру.
		/// </summary>
		public double LimCheckValue { get; set; }

		/// <summary>
		/// Максимальное ограничение по контрольному параметру для отображения диаграмм.
		/// </summary>
		public double MaxDisplayLimCheckValue { get; set; }

		/// <summary>
		/// Расстояние от поверхности для оценки декомпрессии.
		/// </summary>
		public double? DecompressionDist { get; set; }

		/// <summary>
		/// Изменение напряжения в КТ во времени
		/// </summary>
		public double? DeltaSigma { get; set; }

		/// <summary>
		/// Вычислять ли коэф. запаса, если σ<sub>i</sub><sup>t</sup>(до потерь) = 0.0
		/// </summary>
		public bool CheckNullStrain { get; set; }

		/// <summary>
		/// Коэффициент привышения предельной прочности на растяжение.
		/// </summary>
		public double? CoeffTensileStress { get; set; }
    }

    /// <summary>
    /// Результат проверки в контрольной точке.
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    [Guid("DFB5CE45-CDA5-4A72-8C49-D4C71ED24451")]
    public abstract class ResultCheckPointBase
    {
        #region Methods

        /// <summary>
        /// Обновляет результат расчета контрольной точки в зависимости от предельных значений.
        /// </summary>
        /// <param name="limitatedValues">Предельные значения.</param>
        /// <returns>Контрольная точка result check point.</returns>
        public abstract IResultCheckPoint UpdateResults(LimitatedValues limitatedValues);

        #endregion
    }

    #region Inheritors IResultCheckPoint

    /// <summary>
    /// Результат проверки по контрольному параметру в контрольной точке бетона.
    /// </summary>
    /// <remarks>
    /// Не будем делать класс больше, чем есть необходимость.
    /// Если какие-то параметры требуются позже для расчетов,
    /// то достаточно будет добавить поле.
    /// </remarks>
    [Serializable, 
    System.Diagnostics.DebuggerDisplay("CheckValue={CheckValue}, Stress={Stress}, Result={Result}")]
    [ComVisible(true)]
    [Guid("1C8FCF25-2D98-4198-AD98-E246BE252826")]
    public class ConcreteResultCheckTensileStrengthIsZero : ResultCheckPoint
    {
        #region Methods

        /// <summary>
        /// Обновляет результат расчета контрольной точки в зависимости от предельных значений.
        /// </summary>
        /// <param name="limitatedValues">Предельные значения.</param>
        public override IResultCheckPoint UpdateResults(LimitatedValues limitatedValues)
        {
            // With no tensile coefficient the point is reported at the limit value but forced to
            // Ok. It returns early so the comparison at the end does not turn it into Error.
            if (limitatedValues.CoeffTensileStress == null)
            {
                CheckValue = limitatedValues.LimCheckValue;

                Result = CheckResult.Passed;
                return this;
            }
            double cSigma = limitatedValues.CoeffTensileStress.Value;
            // The sign of the coefficient picks the branch. Zero gives a ratio of 0, which passes
            // while the limit is positive. A positive value jumps straight to the display maximum,
            // which fails whenever that maximum is not below the limit.
            if (Extension.IsEqual(cSigma, 0.0))
                CheckValue = 0.0;
            else if (Extension.IsGreater(cSigma, 0.0))
                CheckValue = limitatedValues.MaxDisplayLimCheckValue;
            else 
            {
                // Zero stress gives exactly the limit value, which fails the strict comparison at
                // the end.
                if (Extension.IsEqual(Stress, 0.0))
                    CheckValue = limitatedValues.LimCheckValue;
                else if (Extension.IsGreater(Stress, 0.0))
                    CheckValue = System.Math.Abs((Stress - cSigma) / cSigma);
                else
                    CheckValue = System.Math.Abs(Stress / cSigma);

                // Ratios below 1 are kept as computed. Larger ones are capped only for charting,
                // e.g. a ratio of 25 with a display maximum of 10 becomes 10. With cSigma = -2, a
                // stress of 1 gives |(1 + 2) / -2| = 1.5, and a stress of -1 gives |-1 / -2| =
                // 0.5.
                if (Extension.IsGreaterOrEqual(CheckValue, 1.0))
                    CheckValue = System.Math.Min(CheckValue, limitatedValues.MaxDisplayLimCheckValue);
            }

            // The comparison is strict, so a ratio equal to LimCheckValue is an Error. It reads
            // this point's own LimCheckValue, not the one passed in limitatedValues.
            Result = CheckValue < LimCheckValue ? CheckResult.Passed : CheckResult.Failed;
            return this;
        }

        #endregion
    }

    #endregion

}
