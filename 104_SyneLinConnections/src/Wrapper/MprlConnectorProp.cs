/*
 * Adapts a bolt assembly from the material library to IConnectorProperties. Dimensions, strengths
 * and names are read on each access from the IBoltAssembly given to the constructor, either
 * directly or from its grade obtained through
 * StaticSelfHolder003.c4b4a9b57e2cf43911d0d352e2916ab93. Several properties share one source, for
 * example Diameter and ShankDiameter, or HeadDiameter and ConnectorContactDiameter.
 * SlottedHoleAngle and SizeFactor are the only values held in the object itself, and both start at
 * 0.0. Cloning is handed to InstanceHolder0967.c949c1f9717b25ab294829b24496140f0, and
 * MprlConnectorPropHKG extends the class with capacities for HKG grades.
 */
using System;
using System.Collections.Generic;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections.Model;
using SyneLin.MprlModel.DataContract;
using Singletons;
namespace SyneLin.Connections.Wrapper
{
	public class MprlConnectorProp : IConnectorProperties, ICloneable
	{
		/// <summary>
		/// The only source for every bolt value; it is set by the constructor and never reassigned.
		/// </summary>
		private IBoltAssembly boltAssembly;

		/// <summary>
		/// Caller-set values with no link to boltAssembly; this one and sizeFactor stay 0.0 until
		/// assigned.
		/// </summary>
		private double slottedHoleAngle;

		private double sizeFactor;

		public double Diameter
		{
			get
			{
				return Holder084.c4b4a9b57e2cf43911d0d352e2916ab93(boltAssembly);
			}
			set
			{
				throw StillPlaceholder.c949c1f9717b25ab294829b24496140f0();
			}
		}

		public double UltimateStrength
		{
			get
			{
				// The as cast yields null both when the accessor returns null and when the grade
				// is not an IMatBoltGrade, and either case returns 0.0.
				IMatBoltGrade boltGrade = StaticSelfHolder003.c4b4a9b57e2cf43911d0d352e2916ab93(boltAssembly) as IMatBoltGrade;
				if (boltGrade == null)
				{
					return 0.0;
				}
				return Sentinel124.c4b4a9b57e2cf43911d0d352e2916ab93(boltGrade);
			}
			set
			{
				throw StillPlaceholder.c949c1f9717b25ab294829b24496140f0();
			}
		}

		public double YieldStrength
		{
			get
			{
				// YieldStrength, Elongation and ElasticModulus all read from the same grade
				// object, cast to IMatBoltGrade.
				return SingletonHolder1433.c4b4a9b57e2cf43911d0d352e2916ab93(StaticSelfHolder003.c4b4a9b57e2cf43911d0d352e2916ab93(boltAssembly) as IMatBoltGrade);
			}
			set
			{
				throw StillPlaceholder.c949c1f9717b25ab294829b24496140f0();
			}
		}

		public double Elongation
		{
			get
			{
				return InstanceHolder07411.c4b4a9b57e2cf43911d0d352e2916ab93(StaticSelfHolder003.c4b4a9b57e2cf43911d0d352e2916ab93(boltAssembly) as IMatBoltGrade);
			}
		}

		public double ElasticModulus
		{
			get
			{
				return InstanceHolder025.c4b4a9b57e2cf43911d0d352e2916ab93(StaticSelfHolder003.c4b4a9b57e2cf43911d0d352e2916ab93(boltAssembly) as IMatBoltGrade);
			}
		}

		public string GradeName
		{
			get
			{
				// GradeName and BoltAssemblyName use the same accessor, applied to the grade here
				// and to the assembly itself in BoltAssemblyName.
				return cfa4ddc1daf103885b84f61e95839a164.c4b4a9b57e2cf43911d0d352e2916ab93(StaticSelfHolder003.c4b4a9b57e2cf43911d0d352e2916ab93(boltAssembly));
			}
			set
			{
				throw StillPlaceholder.c949c1f9717b25ab294829b24496140f0();
			}
		}

		public double ConnectorGrossArea
		{
			get
			{
				return InstanceHolder0354.c4b4a9b57e2cf43911d0d352e2916ab93(boltAssembly);
			}
			set
			{
				throw StillPlaceholder.c949c1f9717b25ab294829b24496140f0();
			}
		}

		public double ConnectorTensileArea
		{
			get
			{
				return InstanceHolder1266.c4b4a9b57e2cf43911d0d352e2916ab93(boltAssembly);
			}
			set
			{
				throw StillPlaceholder.c949c1f9717b25ab294829b24496140f0();
			}
		}

		public double ConnectorContactDiameter
		{
			get
			{
				return StaticSelfHolder073.c4b4a9b57e2cf43911d0d352e2916ab93(boltAssembly);
			}
			set
			{
				throw StillPlaceholder.c949c1f9717b25ab294829b24496140f0();
			}
		}

		public string BoltAssemblyName
		{
			get
			{
				return cfa4ddc1daf103885b84f61e95839a164.c4b4a9b57e2cf43911d0d352e2916ab93(boltAssembly);
			}
			set
			{
				throw StillPlaceholder.c949c1f9717b25ab294829b24496140f0();
			}
		}

		public double HeadThickness
		{
			get
			{
				return Holder036.c4b4a9b57e2cf43911d0d352e2916ab93(boltAssembly);
			}
			set
			{
				throw StillPlaceholder.c949c1f9717b25ab294829b24496140f0();
			}
		}

		public double HeadDiameter
		{
			get
			{
				// Same accessor as ConnectorContactDiameter on the same assembly, so both read one
				// value.
				return StaticSelfHolder073.c4b4a9b57e2cf43911d0d352e2916ab93(boltAssembly);
			}
			set
			{
				throw StillPlaceholder.c949c1f9717b25ab294829b24496140f0();
			}
		}

		public double DiagonalHeadDiameter
		{
			get
			{
				return cfa784557fd727d39dd842ab4d150c04b.c4b4a9b57e2cf43911d0d352e2916ab93(boltAssembly);
			}
			set
			{
				throw StillPlaceholder.c949c1f9717b25ab294829b24496140f0();
			}
		}

		public double ShankDiameter
		{
			get
			{
				return Holder084.c4b4a9b57e2cf43911d0d352e2916ab93(boltAssembly);
			}
			set
			{
				throw StillPlaceholder.c949c1f9717b25ab294829b24496140f0();
			}
		}

		public double BoreHole
		{
			get
			{
				return SingletonHolder10811.c4b4a9b57e2cf43911d0d352e2916ab93(boltAssembly);
			}
			set
			{
				throw StillPlaceholder.c949c1f9717b25ab294829b24496140f0();
			}
		}

		public double WasherThickness
		{
			get
			{
				return SingletonHolder0227.c4b4a9b57e2cf43911d0d352e2916ab93(boltAssembly);
			}
			set
			{
				throw StillPlaceholder.c949c1f9717b25ab294829b24496140f0();
			}
		}

		public double WasherDiameter
		{
			get
			{
				// Adds half the washer thickness to the value that DiagonalHeadDiameter and
				// NutDiameter also return. For example, 30.0 with a thickness of 4.0 gives 30.0 +
				// 2.0 = 32.0, because multiplication binds before addition and only the thickness
				// is halved.
				return cfa784557fd727d39dd842ab4d150c04b.c4b4a9b57e2cf43911d0d352e2916ab93(boltAssembly) + SingletonHolder0227.c4b4a9b57e2cf43911d0d352e2916ab93(boltAssembly) * 0.5;
			}
			set
			{
				throw StillPlaceholder.c949c1f9717b25ab294829b24496140f0();
			}
		}

		public bool WasherAtHeat
		{
			get
			{
				return c551707efb620b351348ca6933c4a5021.c4b4a9b57e2cf43911d0d352e2916ab93(boltAssembly);
			}
			set
			{
				throw StillPlaceholder.c949c1f9717b25ab294829b24496140f0();
			}
		}

		public bool WasherAtNut
		{
			get
			{
				return InstanceHolder1433.c4b4a9b57e2cf43911d0d352e2916ab93(boltAssembly);
			}
			set
			{
				throw StillPlaceholder.c949c1f9717b25ab294829b24496140f0();
			}
		}

		public double NutThickness
		{
			get
			{
				return InstanceHolder0785.c4b4a9b57e2cf43911d0d352e2916ab93(boltAssembly);
			}
			set
			{
				throw StillPlaceholder.c949c1f9717b25ab294829b24496140f0();
			}
		}

		public double NutDiameter
		{
			get
			{
				return cfa784557fd727d39dd842ab4d150c04b.c4b4a9b57e2cf43911d0d352e2916ab93(boltAssembly);
			}
			set
			{
				throw StillPlaceholder.c949c1f9717b25ab294829b24496140f0();
			}
		}

		/// <summary>
		/// Computed by an accessor call on every read; this object stores no list of its own.
		/// </summary>
		public IList<PropertyDescriptor> CustomProperties => Sentinel108.c4b4a9b57e2cf43911d0d352e2916ab93(boltAssembly);

		public double SlottedHoleAngle
		{
			get
			{
				return slottedHoleAngle;
			}
			set
			{
				slottedHoleAngle = value;
			}
		}

		public double SizeFactor
		{
			get
			{
				return sizeFactor;
			}
			set
			{
				sizeFactor = value;
			}
		}

		public bool Preloaded
		{
			get
			{
				return SingletonHolder022.c4b4a9b57e2cf43911d0d352e2916ab93(boltAssembly);
			}
			set
			{
				throw StillPlaceholder.c949c1f9717b25ab294829b24496140f0();
			}
		}

		/// <summary>
		/// Takes the assembly that every bolt property reads; the HKG subclass passes its argument
		/// through here before reading the grade.
		/// </summary>
		public MprlConnectorProp(IBoltAssembly boltAssembly)
		{
			this.boltAssembly = boltAssembly;
		}

		public object Clone()
		{
			// Copying is delegated entirely to
			// InstanceHolder0967.c949c1f9717b25ab294829b24496140f0, which receives this instance.
			return InstanceHolder0967.c949c1f9717b25ab294829b24496140f0(this);
		}
	}
}
