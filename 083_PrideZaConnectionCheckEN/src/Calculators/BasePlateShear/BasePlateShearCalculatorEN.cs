/*
 * Checks whether a base plate can carry its horizontal shear for one load case, writing inputs,
 * intermediate values and results into the ctx object given to the constructor. Initialize must
 * run first: it caches the anchor grid parts and copies the shear vector, normal force, safety
 * factors and friction coefficient into ctx. ExecuteChecks then computes resistance either from
 * friction alone or, with a shear iron, from the iron's steel shear resistance plus concrete
 * bearing in front of it. It turns forces and resistances into unity checks and sets the pass
 * status from the largest one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO;
using GALVENO.Geometry3D;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck;

namespace PrideZa.ConnectionCheckEN.Calculators.BasePlateShear
{
	public class BasePlateShearCalculatorEN
	{
		/// <summary>
		/// Shared result record; later steps read values that earlier steps stored here, so the
		/// call order in ExecuteChecks matters.
		/// </summary>
		private readonly BasePlateShearCheckResDataExt ctx;

		// Filled in Inicialize
		private IConnectionSetup connectionSetup;

		private GALVENO.Services.Setup.Steel.ECEN.ISteelSetupECEN steelSetup;

		private IShearIron shearIron;
		private IBasePlateContact basePlateContact;
		private IOpenAnchorGrid anchorGrid;
		private IOpenPlate basePlate;

		private Vector3D basePlateShearForceVector;

		public BasePlateShearCalculatorEN(BasePlateShearCheckResDataExt ctx)
		{
            this.ctx = ctx;
		}

		public void Initialize(
			IOpenAnchorGrid anchorGrid,
			ConcreteBlockStressData concreteStressData,
			Vector3D basePlateShearForceVector,
			IConnectionSetup connSetup,
			KeyValuePair<int, string> loadCase)
		{
			this.anchorGrid = anchorGrid;
			this.basePlateShearForceVector = basePlateShearForceVector;

			basePlate = anchorGrid.BasePlate;
			shearIron = anchorGrid.ShearIron;
			basePlateContact = anchorGrid.BasePlateContact;

			connectionSetup = connSetup;
			steelSetup = connectionSetup.SteelSetup as GALVENO.Services.Setup.Steel.ECEN.ISteelSetupECEN;

			this.ctx.Name = basePlate.Name;
			this.ctx.LoadCaseId = loadCase.Key;
			this.ctx.LoadCase = loadCase.Value;
			// V is the full magnitude, while Vx and Vy hold the vector's components; the friction
			// check uses V and the shear-iron checks use the components.
			this.ctx.V = basePlateShearForceVector.Magnitude;
			this.ctx.Vx = basePlateShearForceVector.DirectionX;
			this.ctx.Vy = basePlateShearForceVector.DirectionY;
			this.ctx.Nsd = concreteStressData.NormalForceResultant;
			this.ctx.GammaM0 = steelSetup.GammaM0;
            this.ctx.PhiOmega = steelSetup.GammaM0;
            this.ctx.k1Factor = 1.0;
			this.ctx.FrictionCoefficient = connectionSetup.FrictionCoefficient;
		}

		public void ExecuteChecks()
		{
			BasePlateShearResistanceCheck();
			UnityCheckBasePlate();
			MaxUnityCheckExt();
			CheckStatusExt();
		}

		private void SetShearIronData()
		{
			this.ctx.ShearIronCss = shearIron.CrossSection.Name;

			this.ctx.Avy = this.shearIron.CrossSection.CssCharact.Av2;
			this.ctx.Avx = this.shearIron.CrossSection.CssCharact.Av1;

			// Fy is set only when the first component's material is steel; otherwise ctx keeps its
			// earlier Fy. Yield strength is looked up by the thickest plate of the welded
			// shear-lug member, or by 0.0 when no such member is found.
			if (this.shearIron.CrossSection.Components.Items[0].Material is GALVENO.StructModel.Libraries.Material.IMatSteel mat)
			{                
				var thickness = GetMaximumPlateThickness(GetShearLugMember());
				ctx.Fy = mat.GetFy(thickness);
            }
        }

		/// <summary>
		/// Returns 0.0 when the beam or its plate collection is null.
		/// </summary>
		private static double GetMaximumPlateThickness(IConnectedBeam beam)
		{
			return beam?.Plates?.Values.Max(plate => plate.Thickness) ?? 0.0;
		}

		/// <summary>
		/// Returns the beam owning the first plate welded to the base plate whose assembly is
		/// flagged LugShearPlate, or null.
		/// </summary>
		private IConnectedBeam GetShearLugMember()
		{
			return (this.anchorGrid.BasePlate.MyWelds.SelectMany(weld => weld.ConnectedParts))
				.OfType<IPlate>()
				.FirstOrDefault(plate => plate.Assembly is IConnectedBeam beam
					&& beam.BeamType.HasFlag(BeamType.LugShearPlate))?
				.Assembly as IConnectedBeam;
		}

		public void BasePlateShearResistanceCheck()
		{
			if (ctx.ShearIronApplied)
			{
				ShearIronResistance();

				double gap = 0.0;
				// Only mortar or mixed contact layers shorten the iron's bearing length; with no
				// contact or another type the gap stays 0.
				if (this.basePlateContact != null)
				{
					if (this.basePlateContact.Type == BasePlateContactType.Mortar || this.basePlateContact.Type == BasePlateContactType.Mixed)
					{
						gap = this.basePlateContact.Thickness;
					}
				}

				this.ShearBearingResistance(gap);
			}
			else
			{
				// Without a shear iron, resistance is friction alone and is equal in both
				// directions; a coefficient of 0.2 with Nsd 100 kN gives 20 kN.
				this.ctx.Vr = this.ctx.FrictionCoefficient * this.ctx.Nsd;
				this.ctx.Vrdy = this.ctx.Vr;
				this.ctx.Vrdx = this.ctx.Vr;
			}
		}

		private void ShearIronResistance()
		{
			SetShearIronData();

			// Per direction this gives Av·fy/(√3·γM0), with Av1 used along x and Av2 along y.
			double oneByLambda = 1.0 / Math.Sqrt(3);

			this.ctx.Vrdx = this.ctx.Avx * this.ctx.Fy * oneByLambda / this.ctx.GammaM0;
			this.ctx.Vrdy = this.ctx.Avy * this.ctx.Fy * oneByLambda / this.ctx.GammaM0;			
		}

		public void ShearBearingResistance(double gap)
		{
			var concreteMaterial = anchorGrid.ConcreteBlock.Material;
			// The first frame sits on the base plate turned by the iron's rotation; the second
			// takes the unit shear direction as x, so corner Y values measure width across the
			// shear.
			IMatrix44 matrixGcs = new Matrix44(basePlate.LCS);
			matrixGcs.Rotate(shearIron.Rotation, matrixGcs.AxisZ);

			Vector3D axisZ = matrixGcs.AxisZ;
			Vector3D ellipseRadiusX = CalculatorUtil.GetShearForceVectorInGCS(basePlateShearForceVector, anchorGrid.BasePlate, shearIron).Normalize;
			Vector3D ellipseRadiusY = axisZ * ellipseRadiusX;
			IMatrix44 matNormalizedShear = new Matrix44(matrixGcs.Origin, ellipseRadiusX, ellipseRadiusY);

			List<IPoint3D> points = new List<IPoint3D>(4)
			{
				new Point3D(this.shearIron.CrossSection.Bounds.TopLeft.X, this.shearIron.CrossSection.Bounds.TopLeft.Y, 0),
				new Point3D(this.shearIron.CrossSection.Bounds.TopRight.X, this.shearIron.CrossSection.Bounds.TopRight.Y, 0),
				new Point3D(this.shearIron.CrossSection.Bounds.BottomRight.X, this.shearIron.CrossSection.Bounds.BottomRight.Y, 0),
				new Point3D(this.shearIron.CrossSection.Bounds.BottomLeft.X, this.shearIron.CrossSection.Bounds.BottomLeft.Y, 0)
			};

			// Both limits start at zero, so the range always includes the frame origin; corners at
			// Y = -0.04 and 0.06 give b = 0.10.
			double minY = 0;
			double maxY = 0;

			foreach (var point in points)
			{
				var point3DGcs = matrixGcs.TransformToGCS(point);
				var point3DLcs = matNormalizedShear.TransformToLCS(point3DGcs);
				if (minY > point3DLcs.Y)
				{
					minY = point3DLcs.Y;
				}

				if (maxY < point3DLcs.Y)
				{
					maxY = point3DLcs.Y;
				}
			}

			// Bearing length is the iron length less the gap; 0.20 with a 0.03 mortar layer gives
			// 0.17.
			this.ctx.l = this.shearIron.Length - gap;
			this.ctx.b = maxY - minY;
			this.ctx.GammaC = connectionSetup.GammaC;
			this.ctx.A = this.ctx.b * this.ctx.l;
			this.ctx.Fc = concreteMaterial.Fc;

			// Fc is divided by 1e6 before the 250 ratio; Fc = 30e6 gives vFactor = 1 - 0.12 =
			// 0.88.
			this.ctx.vFactor = 1 - this.ctx.Fc / 250 / 1e6;
			this.ctx.SigmaRdmax = this.ctx.k1Factor * this.ctx.vFactor * this.ctx.Fc / this.ctx.GammaC;

			var force2D = Math.Sqrt(this.ctx.Vx * this.ctx.Vx + this.ctx.Vy * this.ctx.Vy);

			this.ctx.BearingResistance = this.ctx.SigmaRdmax * this.ctx.A;
			this.ctx.UnityCheckBearingCapacity = force2D / this.ctx.BearingResistance;
		}

		public virtual void UnityCheckBasePlate()
		{
			double checkx, checky;
			if (ctx.ShearIronApplied)
			{
				checkx = UnityCheckCalculated(this.ctx.Vx, this.ctx.Vrdx);
				checky = UnityCheckCalculated(this.ctx.Vy, this.ctx.Vrdy);
			}
			else
			{
				// Without a shear iron, both directions compare the full magnitude V with the
				// single friction resistance.
				checkx = checky = UnityCheckCalculated(this.ctx.V, this.ctx.Vrdx);
            }
            // The governing result is the largest of the bearing check and the two directional
            // checks.
            ctx.UnityCheck = Math.Max(this.ctx.UnityCheckBearingCapacity, Math.Max(checkx, checky));
		}

		public void MaxUnityCheckExt()
		{
			this.ctx.MaxUnityCheck = ctx.UnityCheck;
		}

		public void CheckStatusExt()
		{
			// A maximum of exactly 1 still passes.
			bool result = ctx.MaxUnityCheck > 1 ? false : true;
			ctx.CheckStatus = result;
		}

		private double UnityCheckCalculated(double force, double resistance)
			{
				var forceAbs = Math.Abs(force);
				// Resistance below 1 counts as none: the check returns 0 when the force is zero
				// under IsEqual at precision 10, and otherwise a fixed 5 so the status fails.
				if (resistance < 1)
				{
					const double checkPrecision = 10;
					if (forceAbs.IsEqual(0.0, checkPrecision))
					{
						return 0;
					}
					else
					{
						return 5;
					}
				}
				else
				{
					return forceAbs / resistance;
				}
			}
	}
}
