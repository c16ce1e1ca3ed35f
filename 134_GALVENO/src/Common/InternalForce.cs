using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Diagnostics;
using GALVENO.Analysis;
using GALVENO.Common.UnitConverters;

namespace GALVENO.Common
{
    /// <summary>
    /// Reprezentuje vnitřní síly.
    /// </summary>
    [Serializable]
    [Guid("4FC26CE8-EAB6-4113-8105-520646B9F98D")]
    [ComVisible(true)]
    [DebuggerDisplay("N={N/1000}, Qy={Qy/1000}, Qz={Qz/1000}, Mx={Mx/1000}, My={My/1000}, Mz={Mz/1000}")]
    [DataContract]
    [System.Xml.Serialization.XmlInclude(typeof(InternalForceExtended))]
    public class InternalForce : IInternalForce
    {        
        /// <summary>
        /// All six components start at zero.
        /// </summary>
        public InternalForce()
        {
            this.Reset();
        }

        /// <summary>
        /// Creates instance and set axial force.
        /// </summary>
        /// <param name="n">Axial force.</param>
        public InternalForce(double n)
        {
            // Only N is set; the other five components keep the default value 0.
            N = n;
        }

        /// <summary>
        /// Creates instance based on normal N and bending My, Mz.
        /// </summary>
        /// <param name="n">Normal.</param>
        /// <param name="my">Bending.</param>
        /// <param name="mz">Bending.</param>
        public InternalForce(double n, double my, double mz)
        {
            N = n;
            My = my;
            Mz = mz;
        }

        /// <summary>
        /// Creates new instance with same values.
        /// </summary>
        /// <param name="source">Source value.</param>
        public InternalForce(IInternalForce source)
        {
            // A null source leaves all six components at zero instead of throwing.
            if (source != null)
            {
                N = source.N;
                Qy = source.Qy;
                Qz = source.Qz;
                Mx = source.Mx;
                My = source.My;
                Mz = source.Mz;
            }
        }

        /// <summary>
        /// Creates instance base on static values.
        /// </summary>
        /// <param name="n">Axial force.</param>
        /// <param name="qy">Shear force.</param>
        /// <param name="qz">Shear force.</param>
        /// <param name="mx">Bending moment.</param>
        /// <param name="my">Bending moment.</param>
        /// <param name="mz">Bending moment.</param>
        public InternalForce(double n, double qy, double qz, double mx, double my, double mz)
        {
            N = n;
            Qy = qy;
            Qz = qz;
            Mx = mx;
            My = my;
            Mz = mz;
        }

        /// <summary>
        /// Normal force.
        /// </summary>
        [UnitAttribute(UnitConverterType.Force)]
        [DataMember]
        public double N { get; set; }        

        /// <summary>
        /// Shear force.
        /// </summary>
        [UnitAttribute(UnitConverterType.Force)]
        [DataMember]
        public double Qy { get; set; }
        
        /// <summary>
        /// Shear force.
        /// </summary>
        [UnitAttribute(UnitConverterType.Force)]
        [DataMember]
        public double Qz { get; set; }

        /// <summary>
        /// Torsional moment.
        /// </summary>
        [UnitAttribute(UnitConverterType.Moment)]
        [DataMember]
        public double Mx { get; set; }

        /// <summary>
        /// Bending moment.
        /// </summary>
        [UnitAttribute(UnitConverterType.Moment)]
        [DataMember]
        public double My { get; set; }

        /// <summary>
        /// Bending moment.
        /// </summary>
        [UnitAttribute(UnitConverterType.Moment)]
        [DataMember]
        public double Mz { get; set; }
        
        /// <summary>
        /// Returns eccentricity. Eccentricity is positive, if force acts on another side as axist takes.
        /// </summary>
        [UnitAttribute(UnitConverterType.Distance)]
        public double EccY
        {
            get
            {
                // Division is skipped when |N| is within 0.1, and 0 is returned. For example, Mz =
                // 20 and N = -100 give EccY = 0.2.
                if (!N.IsZero(0.1))
                    return Mz / -N;
                return 0;
            }
        }
        
        /// <summary>
        /// Returns eccentricity. Eccentricity is positive, if force acts on another side as axist takes.
        /// </summary>
        [UnitAttribute(UnitConverterType.Distance)]
        public double EccZ
        {
            get
            {
                // Same guard as EccY. For example, My = -30 and N = 100 give EccZ = 0.3.
                if (!N.IsZero(0.1))
                    return My / -N;
                return 0;
            }
        }
        
        /// <summary>
        /// Gets diatance of an eccentricity of the force.
        /// </summary>
        [UnitAttribute(UnitConverterType.Distance)]
        public double Ecc
        {
            get
            {
                // Resultant of the two eccentricities: EccY 0.3 and EccZ 0.4 give 0.5.
                return Math.Pow(Math.Pow(EccY, 2) + Math.Pow(EccZ, 2), 0.5);
            }
        }
        
        /// <summary>
        /// Gets moment diatance consisting of My, Mz.
        /// </summary>
        public double M
        {
            get
            {
                // Resultant bending moment: My 3 and Mz 4 give M = 5.
                return Math.Pow(Math.Pow(My, 2) + Math.Pow(Mz, 2), 0.5);
            }
        }

        /// <summary>
        /// Gets angle of the vector My, Mz.
        /// </summary>
        public double Alfa
        {
            get
            {
                double alfa = 0.0;
                // Acos returns only 0..π, so the sign of Mz is lost. My = 0 gives π/2 for both Mz
                // = 5 and Mz = -5. When M is zero the angle is 0.
                if (!M.IsZero(1e-9))
                    alfa = Math.Acos(My / M);
                return alfa;
            }
        }

        /// <summary>
        /// Creates new instance which is result of f1 + f2.
        /// </summary>
        /// <param name="f1">First value.</param>
        /// <param name="f2">Second value.</param>
        /// <returns>New instance which is result of f1 + f2.</returns>
        public static InternalForce operator +(InternalForce f1, InternalForce f2)
        {
            // Each component is added separately into a new instance. A null operand throws
            // NullReferenceException.
            return new InternalForce()
            {
                N = f1.N + f2.N,
                Qy = f1.Qy + f2.Qy,
                Qz = f1.Qz + f2.Qz,
                Mx = f1.Mx + f2.Mx,
                My = f1.My + f2.My,
                Mz = f1.Mz + f2.Mz
            };
        }

        /// <summary>
        /// Creates new instance which is result of f1 - f2.
        /// </summary>
        /// <param name="f1">First value.</param>
        /// <param name="f2">Second value.</param>
        /// <returns>New instance which is result of f1 - f2.</returns>
        public static InternalForce operator -(InternalForce f1, InternalForce f2)
        {
            return new InternalForce()
            {
                N = f1.N - f2.N,
                Qy = f1.Qy - f2.Qy,
                Qz = f1.Qz - f2.Qz,
                Mx = f1.Mx - f2.Mx,
                My = f1.My - f2.My,
                Mz = f1.Mz - f2.Mz
            };
        }

        /// <summary>
        /// Creates instance as internal force multiplyed by another value.
        /// </summary>
        /// <param name="f">Internal force instnace.</param>
        /// <param name="multiply">Value which multiplies the internal for instance.</param>
        /// <returns>Multilied internal force.</returns>
        public static InternalForce operator *(InternalForce f, double multiply)
        {
            // Every component, shear and torsion included, is scaled by the same factor.
            return new InternalForce()
            {
                N = f.N * multiply,
                Qy = f.Qy * multiply,
                Qz = f.Qz * multiply,
                Mx = f.Mx * multiply,
                My = f.My * multiply,
                Mz = f.Mz * multiply
            };
        }
        
        /// <summary>
        /// Sets all its diemnsions to 0.
        /// </summary>
        public void Reset()
        {
            N = 0.0;
            Qy = 0.0;
            Qz = 0.0;
            Mx = 0.0;
            My = 0.0;
            Mz = 0.0;
        }

        /// <summary>
        /// Gets internal force values.
        /// </summary>
        /// <remarks>
        /// This method retrieves the six internal forces:
        /// </remarks>
        /// <param name="dN">Normal force.</param>
        /// <param name="dQy">Shear force direction Y.</param>
        /// <param name="dQz">Shear force direction Z.</param>
        /// <param name="dMx">Bending moment direction X.</param>
        /// <param name="dMy">Bending moment direction Y.</param>
        /// <param name="dMz">Bending moment direction Z.</param>
        public void Get(out double dN, out double dQy, out double dQz, out double dMx, out double dMy, out double dMz)
        {
            dN = N;
            dQy = Qy;
            dQz = Qz;
            dMx = Mx;
            dMy = My;
            dMz = Mz;
        }

        /// <summary>
        /// Sets internal force values.
        /// <param name="dN">Normal force.</param>
        /// <param name="dQy">Shear force direction Y.</param>
        /// <param name="dQz">Shear force direction Z.</param>
        /// <param name="dMx">Bending moment direction X.</param>
        /// <param name="dMy">Bending moment direction Y.</param>
        /// <param name="dMz">Bending moment direction Z.</param>
        /// </summary>
        public void Set(double dN, double dQy, double dQz, double dMx, double dMy, double dMz)
        {
            N = dN;
            Qy = dQy;
            Qz = dQz;
            Mx = dMx;
            My = dMy;
            Mz = dMz;
        }
        
        /// <summary>
        /// Copies internal force value from another instance.
        /// </summary>
        /// <param name="force">Another instance.</param>
        public void Set(InternalForce force)
        {
            // A null argument leaves the current values untouched.
            if (force != null)
            {
                N = force.N;
                Qy = force.Qy;
                Qz = force.Qz;
                Mx = force.Mx;
                My = force.My;
                Mz = force.Mz;
            }
        }

        /// <summary>
        /// Determines whether the specified Object is equal to the current Object.
        /// </summary>
        /// <param name="obj">The Object to compare with the current Object.</param>
        /// <returns>true if the specified Object is equal to the current Object, 
        /// otherwise false.</returns>
        public override bool Equals(object obj)
        {
            // Components are compared with a fixed absolute tolerance of 0.1 in force and moment
            // units. Any other type falls back to object.Equals.
            if (obj is InternalForce)
            {
                InternalForce comparedTo = obj as InternalForce;
                return
                    comparedTo.N.IsEqual(this.N, 0.1) &&
                    comparedTo.Qy.IsEqual(this.Qy, 0.1) &&
                    comparedTo.Qz.IsEqual(this.Qz, 0.1) &&
                    comparedTo.Mx.IsEqual(this.Mx, 0.1) &&
                    comparedTo.My.IsEqual(this.My, 0.1) &&
                    comparedTo.Mz.IsEqual(this.Mz, 0.1);
            }
            else
                return base.Equals(obj);
        }


        /// <summary>
        /// A null argument returns false. The tolerance is absolute and applies to all six
        /// components alike.
        /// </summary>
        public bool Compare(IInternalForce with, double tolerance)
        {
            if (with == null)
                return false;
            else
                return N.IsEqual(with.N, tolerance) &&
                       Qy.IsEqual(with.Qy, tolerance) &&
                       Qz.IsEqual(with.Qz, tolerance) &&
                       Mx.IsEqual(with.Mx, tolerance) &&
                       My.IsEqual(with.My, tolerance) &&
                       Mz.IsEqual(with.Mz, tolerance);
        }

        /// <summary>
        /// Interpolates two internal forces in a position X between A and B.
        /// </summary>
        /// <param name="a">Position A.</param>
        /// <param name="b">Position B.</param>
        /// <param name="x">Position X.</param>
        /// <param name="internalForceA">Internal force A.</param>
        /// <param name="internalForceB">Internal force B.</param>
        /// <returns>Interpolated internal force.</returns>
        public static InternalForce Interpolate(double a, double b, double x, InternalForce internalForceA, InternalForce internalForceB)
        {
            // Each component is interpolated separately between positions a and b.
            if (internalForceA != null && internalForceB != null)
            {
                return new InternalForce()
                {
                    N = Mathematics.Tools.Interpolate(a, internalForceA.N, b, internalForceB.N, x, true),
                    Qy = Mathematics.Tools.Interpolate(a, internalForceA.Qy, b, internalForceB.Qy, x, true),
                    Qz = Mathematics.Tools.Interpolate(a, internalForceA.Qz, b, internalForceB.Qz, x, true),
                    Mx = Mathematics.Tools.Interpolate(a, internalForceA.Mx, b, internalForceB.Mx, x, true),
                    My = Mathematics.Tools.Interpolate(a, internalForceA.My, b, internalForceB.My, x, true),
                    Mz = Mathematics.Tools.Interpolate(a, internalForceA.Mz, b, internalForceB.Mz, x, true)
                };
            }
            // When one input is null the other instance itself is returned, not a copy, so later
            // changes to it affect the caller's object. When both are null the result is null.
            return internalForceA ?? internalForceB;
        }

        /// <summary>
        /// Serves as a hash function for a particular type. 
        /// </summary>
        /// <returns>A hash code for the current Object.</returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Returns a String that represents the current Object.
        /// </summary>
        /// <returns>A String that represents the current Object.</returns>
        public override string ToString()
        {
            // Only N, My and Mz are written, each 15 characters wide with five decimals.
            return string.Format("{0,15:0.00000} {1,15:0.00000} {2,15:0.00000}", N, My, Mz);
        }

        public object Clone()
        {
            // All state is held in double properties, plus the CombiType enum in the derived
            // class, so a memberwise copy is fully independent.
            return this.MemberwiseClone();
        }
    }
}
