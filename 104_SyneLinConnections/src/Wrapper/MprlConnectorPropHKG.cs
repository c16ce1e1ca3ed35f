/*
 * Adds tension, shear and bearing capacities for HKG bolt grades, reading them from a grade
 * resolved once in the constructor. When the assembly's grade is not an IMatBoltGradeHKG, each
 * capacity returns 0.0.
 */
using System;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.HKG;
using SyneLin.Connections.Model;
using Singletons;
namespace SyneLin.Connections.Wrapper
{
	public class MprlConnectorPropHKG : MprlConnectorProp, IConnectorProperties, ICloneable
	{
		/// <summary>
		/// Assigned only in the constructor and never reassigned afterwards.
		/// </summary>
		private IMatBoltGradeHKG boltGrade;

		public double TensionCapacity
		{
			get
			{
				if (boltGrade == null)
				{
					return 0.0;
				}
				return UnitConverter.c4b4a9b57e2cf43911d0d352e2916ab93(boltGrade);
			}
		}

		public double ShearCapacity
		{
			get
			{
				if (boltGrade == null)
				{
					return 0.0;
				}
				return cec50da8a489d87cd8ea86b8bdd52ae65.c4b4a9b57e2cf43911d0d352e2916ab93(boltGrade);
			}
		}

		public double BearingCapacity
		{
			get
			{
				if (boltGrade == null)
				{
					return 0.0;
				}
				return InstanceHolder0955.c4b4a9b57e2cf43911d0d352e2916ab93(boltGrade);
			}
		}

		public MprlConnectorPropHKG(IBoltAssembly boltAssembly)
			: base(boltAssembly)
		{
			// The as cast gives null for a missing or non-HKG grade, and that null selects the 0.0
			// branch in each capacity.
			boltGrade = StaticSelfHolder003.c4b4a9b57e2cf43911d0d352e2916ab93(boltAssembly) as IMatBoltGradeHKG;
		}
	}
}
