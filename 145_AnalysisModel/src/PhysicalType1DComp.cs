namespace AnalysisModel
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Linq;
	using System.Windows;

	using GALVENO.StructModel;

	/// <summary>
	/// Class PhysicalType1DComp.
	/// </summary>
	[Serializable]
	public class PhysicalType1DComp : PhysicalType1DGeneral
	{
		private IList<Physical1DComp> components;
		private IDictionary<int, Point> meshNodes;

		/// <summary>
		/// The mesh elements (the element contains node IDs).
		/// </summary>
		private IList<IList<int>> meshElements;
		private GALVENO.StructModel.MeshType meshType;
		private FormulationType typeOfFormulation;

		/// <summary>
		/// The angle under which the shear vector acts.
		/// </summary>
		private double shearAngleTan = 1.0;

		/// <summary>
		/// For RadiusOfEquivalentCss.
		/// </summary>
		private double radiusOfEquivalentCss;

		/// <summary>
		/// Clones this instance.
		/// </summary>
		/// <returns>PhysicalType1DComp.</returns>
		public override object Clone()
		{
			// The base clone is taken first and then the components, mesh nodes and elements are
			// replaced with copies. Without this, the clone and the original would share and
			// change the same lists.
			PhysicalType1DComp ph = base.Clone() as PhysicalType1DComp;

			ph.components = new List<Physical1DComp>();

			foreach (Physical1DComp comp in this.components)
			{
				ph.components.Add(comp.Clone() as Physical1DComp);
			}

			ph.meshNodes = new Dictionary<int, Point>();
			foreach (KeyValuePair<int, Point> kvp in this.meshNodes)
			{
				Point p = kvp.Value;
				ph.meshNodes.Add(kvp.Key, p);
			}

			ph.MeshElements = new List<IList<int>>();
			foreach (IList<int> item in this.meshElements)
			{
				ph.MeshElements.Add(item.ToList());
			}

			return ph;
		}

		/// <summary>
		/// Gets or sets the components.
		/// </summary>
		/// <value>The components.</value>
		public IList<Physical1DComp> Components
		{
			get
			{
				return this.components;
			}

			set
			{
				this.components = value;
			}
		}

		/// <summary>
		/// Gets or sets the mesh nodes.
		/// </summary>
		/// <value>The mesh nodes.</value>
		public IDictionary<int, Point> MeshNodes
		{
			get
			{
				return this.meshNodes;
			}

			set
			{
				this.meshNodes = value;
			}
		}

		/// <summary>
		/// Gets or sets the mesh elements.
		/// </summary>
		/// <value>The mesh elements.</value>
		public IList<IList<int>> MeshElements
		{
			get
			{
				return this.meshElements;
			}

			set
			{
				this.meshElements = value;
			}
		}

		/// <summary>
		/// Gets or sets the type of the mesh. One of <see cref="CI.StructModel.MeshType"/>.
		/// </summary>
		/// <value>The type of the mesh.</value>
		public GALVENO.StructModel.MeshType MeshType
		{
			get
			{
				return this.meshType;
			}

			set
			{
				this.meshType = value;
			}
		}

		/// <summary>
		/// Gets or sets the type of the formulation.
		/// </summary>
		/// <value>The type of the formulation.</value>
		public FormulationType TypeOfFormulation
		{
			get
			{
				return this.typeOfFormulation;
			}

			set
			{
				this.typeOfFormulation = value;
			}
		}

		/// <summary>
		/// Gets or sets the shear angle tan.
		/// </summary>
		/// <value>The shear angle tan.</value>
		public double ShearAngleTan
		{
			get
			{
				return this.shearAngleTan;
			}

			set
			{
				this.shearAngleTan = value;
			}
		}

		/// <summary>
		/// Gets or sets the radius of equivalent css.
		/// </summary>
		/// <value>The radius of equivalent css.</value>
		public double RadiusOfEquivalentCss
		{
			get
			{
				return this.radiusOfEquivalentCss;
			}

			set
			{
				this.radiusOfEquivalentCss = value;
			}
		}

		/// <summary>
		/// Gets or sets the izz.
		/// </summary>
		/// <value>The izz.</value>
		public double Izz { get; set; }

		/// <summary>
		/// Gets or sets the iyy.
		/// </summary>
		/// <value>The iyy.</value>
		public double Iyy { get; set; }

		/// <summary>
		/// Gets or sets the iyz.
		/// </summary>
		/// <value>The iyz.</value>
		public double Iyz { get; set; }

		/// <summary>
		/// Gets or sets the ixx.
		/// </summary>
		/// <value>The ixx.</value>
		public double Ixx { get; set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="PhysicalType1DComp"/> class.
		/// </summary>
		/// <remarks>For Perst</remarks>
		public PhysicalType1DComp()
		{
			this.components = new List<Physical1DComp>();
			this.meshNodes = new Dictionary<int, Point>();
			this.meshElements = new List<IList<int>>();
			this.meshType = GALVENO.StructModel.MeshType.SimpleMesh;
		}

		/// <summary>
		/// Only the section values, components and mesh are copied. ID, mesh type, formulation,
		/// shear angle and radius keep their defaults.
		/// </summary>
		public PhysicalType1DComp(PhysicalType1DComp src)
		{
			AreaCrosssection = src.AreaCrosssection;
			IdMaterial = src.IdMaterial;
			Izz = src.Izz;
			Iyy = src.Iyy;
			Iyz = src.Iyz;
			Ixx = src.Ixx;

			this.components = new List<Physical1DComp>();
			foreach (Physical1DComp item in src.components)
			{
				this.components.Add(new Physical1DComp(item));
			}

			this.meshNodes = new Dictionary<int, Point>();
			foreach (KeyValuePair<int, Point> kvp in src.meshNodes)
			{
				this.meshNodes.Add(kvp.Key, kvp.Value);
			}

			this.meshElements = new List<IList<int>>();
			foreach (IList<int> el in src.meshElements)
			{
				this.meshElements.Add(el.ToList());
			}
		}

		/// <summary>
		/// Gets the mesh nodes.
		/// </summary>
		/// <param name="nodeIds">The node i ds.</param>
		/// <returns>IList&lt;System.Nullable&lt;System.Windows.Point&gt;&gt;.</returns>
		public IList<Point?> GetMeshNodes(IList<int> nodeIds)
		{
			if (nodeIds == null)
			{
				return null;
			}

			List<Point?> retList = new List<Point?>();
			foreach (int nid in nodeIds)
			{
				Point p;
				if (this.meshNodes.TryGetValue(nid, out p))
				{
					retList.Add(p);
				}
				else
				{
					retList.Add(null);
				}
			}

			return retList;
		}

		/// <summary>
		/// Returns a string that represents this instance.
		/// </summary>
		/// <returns>A string that represents this instance.</returns>
		public override string ToString()
		{
			// A zero Ixx is written as Iyy + Izz, the same fallback that the PBAR card uses.
			string izzNastran = NastranFormat.DoubleToStringFormated((GALVENO.Extension.IsEqual(this.Ixx, 0.0, 1e-10))? (this.Iyy+this.Izz) : this.Ixx);
			string shearAngleTanNastran = NastranFormat.DoubleToStringFormated(this.shearAngleTan);
			string radiusOfEquivalentCssNastran = NastranFormat.DoubleToStringFormated(this.radiusOfEquivalentCss);
			// Formulation with shear and torsion is written as "2" and every other formulation as
			// "1".
			string nastranShearAngle = this.typeOfFormulation == FormulationType.WithShearAndTorsion ? "2" : "1";
			const string formatStr1 = "{0,-8}{1,8}{2,8}{3,8}{4,8}{5,8}{6,8}{7,8}{8,8}{9,8}";
			string retStr = string.Format(CultureInfo.InvariantCulture, formatStr1, "PBCOMP", this.ID, this.IdMaterial, nastranShearAngle, string.Empty, string.Empty, izzNastran, shearAngleTanNastran, radiusOfEquivalentCssNastran, "+");
			retStr += "\n";
			const string FormatStr2 = "{0,-8}{1,8}{2,8}{3,8}{4,8}{5,8}{6,8}{7,8}{8,8}{9,8}";
			// This line is written with all fields blank but is still needed so the component
			// lines follow in the expected continuation position.
			retStr += string.Format(CultureInfo.InvariantCulture, FormatStr2, "+", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "+");
			foreach (Physical1DComp item in this.components)
			{
				retStr += "\n";
				// Last() compares by Equals, so a component equal to the final one also omits the
				// "+" and breaks the continuation chain early.
				retStr += item.GetString(item == this.components.Last());
			}

			return retStr;
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns>A hash code for the current <see cref="T:System.Object" />.</returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Determines whether the specified <see cref="object" /> is equal to this instance.
		/// </summary>
		/// <param name="obj">The object to compare with the current object.</param>
		/// <returns><c>true</c> if the specified <see cref="object" /> is equal to this instance; otherwise, <c>false</c>.</returns>
		public override bool Equals(object obj)
		{
			// The sections are equal when all the section scalars match and they have the same
			// number of components and each pair matches in order.
			if (obj.GetType().Equals(typeof(PhysicalType1DComp)))
			{
				PhysicalType1DComp objT1 = (PhysicalType1DComp)obj;
				if (!(objT1.IdMaterial == this.IdMaterial &&
					objT1.TypeOfFormulation == this.TypeOfFormulation &&
					GALVENO.Extension.IsEqual(this.ShearAngleTan, objT1.ShearAngleTan, 1.0E-9) &&
					GALVENO.Extension.IsEqual(this.RadiusOfEquivalentCss, objT1.RadiusOfEquivalentCss, 1.0E-9) &&
					GALVENO.Extension.IsEqual(this.AreaCrosssection, objT1.AreaCrosssection, 1.0E-9) &&
					GALVENO.Extension.IsEqual(this.Ixx, objT1.Ixx, 1.0E-9) &&
					GALVENO.Extension.IsEqual(this.Iyy, objT1.Iyy, 1.0E-9) &&
					GALVENO.Extension.IsEqual(this.Izz, objT1.Izz, 1.0E-9)))
				{
					return false;
				}

				if (objT1.components.Count == this.components.Count)
				{
					for (int i = 0; i < objT1.components.Count; i++)
					{
						if (!objT1.components[i].Equals(this.components[i]))
						{
							return false;
						}
					}

					return true;
				}
			}

			return false;
		}
	}
}
