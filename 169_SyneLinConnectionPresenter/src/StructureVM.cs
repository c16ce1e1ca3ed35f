/*
 * Wraps plates, results, loads and nodes as model items, so they can be handed to presenters and
 * shown in a 3D view. Two plate wrappers reuse the plate base type and return an empty label. A
 * result wrapper pairs an item with a unity-check value. The line, surface and point load wrappers
 * keep their load, its load case and a coordinate matrix, and build their display text in ToString
 * through unit converters. The node wrapper is a plain holder of settable values.
 */
using GALVENO;
using GALVENO.Common;
using GALVENO.Common.UnitConverters;
using GALVENO.DataModel;
using GALVENO.EyeshotAdapter;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Base;
using GALVENO.StructModel.Joint;
using GALVENO.StructModel.Loading;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;

namespace SyneLin.ConnectionPresenter
{
	/// <summary>
	/// Built on the Plate base from the given plate, and also keeps that plate in a read-only
	/// field.
	/// </summary>
	public class SimpleBlockVM : SyneLin.Connections.Model.Plate, ISimpleBlock
	{
		private readonly SyneLin.Connections.Model.IPlate plate;

		public SimpleBlockVM(SyneLin.Connections.Model.IPlate plate)
			: base(plate)
		{
			this.plate = plate;
		}

		public System.Guid ContainerID
		{
			get { throw new NotImplementedException(); }
		}

		public string Label
		{
			// Always an empty label.
			get { return string.Empty; }
		}

		public int CompareTo(object obj)
		{
			throw new NotImplementedException();
		}

		public void Modify()
		{
			throw new NotImplementedException();
		}
	}

	/// <summary>
	/// Pairs a model item with a unity-check value. Both are fixed at construction, and Name is the
	/// only value that can be set afterwards.
	/// </summary>
	public class SimpleResultVM : GALVENO.DataModel.IModelItem, IComparable, ISimpleResultVM
	{
		private IModelItem subject;

		private double unityCheck;

		public SimpleResultVM(IModelItem subject, double unityCheck)
		{
			this.subject = subject;
			this.unityCheck = unityCheck;
		}

		public GALVENO.DataModel.IModelItem Subject
		{
			get { return subject; }
		}

		public double UC
		{
			get { return unityCheck; }
		}

		public System.Guid ContainerID
		{
			get { throw new NotImplementedException(); }
		}

		public int Id
		{
			get
			{
				throw new NotImplementedException();
			}
			set
			{
				throw new NotImplementedException();
			}
		}

		public string Name
		{
			get;
			set;
		}

		public void Modify()
		{
			throw new NotImplementedException();
		}

		public void NotifyAllChanges()
		{
			throw new NotImplementedException();
		}

		public int CompareTo(object obj)
		{
			throw new NotImplementedException();
		}
	}

	/// <summary>
	/// Same construction as SimpleBlockVM: the Plate base is built from the plate, and a reference
	/// to it is kept.
	/// </summary>
	public class SimpleTubeVM : SyneLin.Connections.Model.Plate, ISimpleTube
	{
		private readonly SyneLin.Connections.Model.IPlate plate;

		public SimpleTubeVM(SyneLin.Connections.Model.IPlate plate)
			: base(plate)
		{
			this.plate = plate;
		}

		public System.Guid ContainerID
		{
			get { throw new NotImplementedException(); }
		}

		public string Label
		{
			get { return ""; }
		}

		public int CompareTo(object obj)
		{
			throw new NotImplementedException();
		}

		public void Modify()
		{
			throw new NotImplementedException();
		}
	}

	/// <summary>
	/// Keeps a line load, its load case and the coordinate matrix passed in, all read-only. The Y
	/// and Z offsets start at 0 until a caller sets them.
	/// </summary>
	public class LoadOnLineVM : IModelItem
	{
		public LoadOnLineVM(ILoadOnLine load, ILoadCase lc, IMatrix44 lcs)
		{
			LoadOnLine = load;
			LoadCase = lc;

			LCS = lcs;
		}

		public System.Guid ContainerID
		{
			get { throw new NotImplementedException(); }
		}

		public int Id
		{
			get
			{
				// The Id getter always returns 0.
				return 0;
			}
			set
			{
				throw new NotImplementedException();
			}
		}

		public GALVENO.StructModel.Loading.ILoadCase LoadCase
		{
			get;
		}

		public GALVENO.StructModel.Loading.ILoadOnLine LoadOnLine
		{
			get;
		}

		public double OffsetZ
		{
			get; set;
		}

		public double OffsetY
		{
			get; set;
		}

		public GALVENO.Geometry3D.IMatrix44 LCS
		{
			get;
		}

		public string Name
		{
			get
			{
				throw new NotImplementedException();
			}
			set
			{
				throw new NotImplementedException();
			}
		}

		public int CompareTo(object obj)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Builds "case: qz = v s, qy = v s, qx = v s", where s is the converter's output for 1.0
		/// with the "signOnly" parameter. Any Bimp component with a magnitude below 1e-4 is left
		/// out. For example, Z = 0, Y = 2, X = 0 gives "Case: qy = &lt;Y text&gt; &lt;s&gt;" with
		/// no leading comma. If all three are below the limit, only "Case: " remains.
		/// </summary>
		public override string ToString()
		{
			if (LoadOnLine != null && LoadCase != null)
			{
				F_LConverter forceConverter = new F_LConverter();

				var resultZ = forceConverter.Convert(LoadOnLine.Bimp.Z, Type.GetType("System.String"), "Vz", null);
				var resultY = forceConverter.Convert(LoadOnLine.Bimp.Y, Type.GetType("System.String"), "Vy", null);
				var resultAxial = forceConverter.Convert(LoadOnLine.Bimp.X, Type.GetType("System.String"), "N", null);
				var sign = forceConverter.Convert(1.0, Type.GetType("System.String"), "signOnly", null);
				var resultZText = Math.Abs(LoadOnLine.Bimp.Z) < 1e-4 ? string.Empty : string.Format("qz = {0} {1}", resultZ, sign);
				// The separator is added only when earlier text exists, so the first shown
				// component never starts with ", ".
				var space = string.IsNullOrEmpty(resultZText) ? string.Empty : ", ";
				var resultYText = Math.Abs(LoadOnLine.Bimp.Y) < 1e-4 ? string.Empty : string.Format("{0}qy = {1} {2}", space, resultY, sign);
				space = string.IsNullOrEmpty(resultZText + resultYText) ? string.Empty : ", ";
				var resultAxialText = Math.Abs(LoadOnLine.Bimp.X) < 1e-4 ? string.Empty : string.Format("{0}qx = {1} {2}", space, resultAxial, sign);
				return string.Format("{0}: {1}{2}{3}", LoadCase.Name, resultZText, resultYText, resultAxialText);
			}

			// Returned when either the load or the load case is null.
			return string.Empty;
		}

		public void Modify()
		{
			throw new NotImplementedException();
		}

		public void NotifyAllChanges()
		{
			
		}
	}

	/// <summary>
	/// Keeps a surface load and its load case. The coordinate matrix is computed once, at
	/// construction, from the load's own geometry.
	/// </summary>
	public class LoadOnSurfaceVM : IModelItem
	{
		public LoadOnSurfaceVM(ILoadOnSurface load, ILoadCase lc)
		{
			LoadOnSurface = load;
			LoadCase = lc;

			// The matrix is taken at the start point of the first outline element. This needs a
			// non-null load whose geometry outline has at least one element.
			LCS = load.Geometry.LCS.GetCoordinateSystemMatrix(load.Geometry.Outline[ 0 ].StartPoint);
		}

		public GALVENO.StructModel.Loading.ILoadCase LoadCase
		{
			get;
		}

		public GALVENO.StructModel.Loading.ILoadOnSurface LoadOnSurface
		{
			get;
		}

		public GALVENO.Geometry3D.IMatrix44 LCS
		{
			get;
		}
		public System.Guid ContainerID
		{
			get { throw new NotImplementedException(); }
		}

		public int Id
		{
			get
			{
				throw new NotImplementedException();
			}
			set
			{
				throw new NotImplementedException();
			}
		}

		public string Name
		{
			get
			{
				throw new NotImplementedException();
			}
			set
			{
				throw new NotImplementedException();
			}
		}

		public int CompareTo(object obj)
		{
			throw new NotImplementedException();
		}

		public void Modify()
		{
			throw new NotImplementedException();
		}

		public void NotifyAllChanges()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// A component is shown when its value, converted to the selected unit of the units item at
		/// index 4 and rounded to that item's decimals, is not zero. For example, with 2 decimals,
		/// a converted 0.004 rounds to 0 and is hidden. The z part is also shown when x and y are
		/// both hidden, so the text always holds at least one component.
		/// </summary>
		public override string ToString()
		{
			if (LoadOnSurface != null && LoadCase != null)
			{
				F_LLConverter forceConverter = new F_LLConverter();
				var sign = forceConverter.Convert(1.0, Type.GetType("System.String"), "signOnly", null);

				IUnitsDataItem forceSurfaceItem = (IUnitsDataItem)UnitDataControler.Instance.UnitsData.Data[4];
				int decimals = forceSurfaceItem.Decimals;

				// The capacity reserves 40 characters beyond the case name for the components that
				// follow.
				StringBuilder text = new StringBuilder(LoadCase.Name, LoadCase.Name.Length + 40).Append(":");

				bool zeroQ = true;

				double x = forceSurfaceItem.SelectedUnit.Convert(LoadOnSurface.Fx);
				double y = forceSurfaceItem.SelectedUnit.Convert(LoadOnSurface.Fy);
				double z = forceSurfaceItem.SelectedUnit.Convert(LoadOnSurface.Fz);

				if (!Math.Round(x, decimals).IsZero())
				{
					//x is displayed
					var resultAxial = forceConverter.Convert(LoadOnSurface.Fx, Type.GetType("System.String"), "N", null);
					text.AppendFormat(" qx = {0} {1},", resultAxial, sign);
					zeroQ = false;
				}

				if (!Math.Round(y, decimals).IsZero())
				{
					//y is displayed
					var resultY = forceConverter.Convert(LoadOnSurface.Fy, Type.GetType("System.String"), "Vy", null);
					text.AppendFormat(" qy = {0} {1},", resultY, sign);
					zeroQ = false;
				}

				// zeroQ is still true only if neither x nor y was appended, which forces qz to
				// appear even when it rounds to zero.
				if (zeroQ || !Math.Round(z, decimals).IsZero())
				{
					//z is displayed
					var resultZ = forceConverter.Convert(LoadOnSurface.Fz, Type.GetType("System.String"), "Vz", null);
					text.AppendFormat(" qz = {0} {1},", resultZ, sign);
				}

				// Each component ends with a comma, and the last one is removed here. At least one
				// component is always appended, so this strips that trailing comma rather than the
				// colon.
				text.Remove(text.Length - 1, 1);
				return text.ToString();
			}

			return string.Empty;
		}
	}

	/// <summary>
	/// Keeps a point load, its load case and the matrix passed in, and forwards Id to the load's
	/// own Id.
	/// </summary>
	public class PointLoadOnLineVM : IModelItem
	{
		public PointLoadOnLineVM(IPointLoadOnLine load, ILoadCase lc, IMatrix44 lcs)
		{
			PointLoad = load;
			PolylineLCS = lcs;
			LoadCase = lc;
		}

		public GALVENO.StructModel.Loading.IPointLoadOnLine PointLoad
		{
			get;
		}

		public GALVENO.Geometry3D.IMatrix44 PolylineLCS
		{
			get;
		}

		public GALVENO.StructModel.Loading.ILoadCase LoadCase
		{
			get;
		}

		public System.Guid ContainerID
		{
			get { throw new NotImplementedException(); }
		}

		public int Id
		{
			get
			{
				return PointLoad.Id;
			}
			set
			{
				throw new NotImplementedException();
			}
		}

		public string Name
		{
			get
			{
				throw new NotImplementedException();
			}
			set
			{
				throw new NotImplementedException();
			}
		}

		public int CompareTo(object obj)
		{
			throw new NotImplementedException();
		}

		public void Modify()
		{
			throw new NotImplementedException();
		}

		public void NotifyAllChanges()
		{
			throw new NotImplementedException();
		}


		/// <summary>
		/// Unlike the line and surface labels, all six components are always listed, with no zero
		/// filtering. The three forces share the force converter's sign text, and the three moments
		/// share the moment converter's. Placeholder {6}, the case name, comes first, and {7} and
		/// {8} carry My and Mz.
		/// </summary>
		public override string ToString()
		{
			if (PointLoad != null && LoadCase != null)
			{
				ForceConverter forceConverter = new ForceConverter();
				BendMomentConverter momentConverter = new BendMomentConverter();

				var resultX = forceConverter.Convert(PointLoad.Fx, Type.GetType("System.String"), "N", null);
				var resultY = forceConverter.Convert(PointLoad.Fy, Type.GetType("System.String"), "Vy", null);
				var resultZ = forceConverter.Convert(PointLoad.Fz, Type.GetType("System.String"), "Vz", null);
				var resultxM = momentConverter.Convert(PointLoad.Mx, Type.GetType("System.String"), "Mx", null);
				var resultyM = momentConverter.Convert(PointLoad.My, Type.GetType("System.String"), "My", null);
				var resultzM = momentConverter.Convert(PointLoad.Mz, Type.GetType("System.String"), "Mz", null);
				var forceSign = forceConverter.Convert(1.0, Type.GetType("System.String"), "signOnly", null);
				var momentSign = momentConverter.Convert(1.0, Type.GetType("System.String"), "signOnly", null);

				return string.Format("{6}: N = {0} {1}, Vy = {2} {1}, Vz = {3} {1}, Mx = {4} {5}, My = {7} {5}, Mz = {8} {5}", resultX, forceSign, resultY, resultZ, resultxM, momentSign, LoadCase.Name, resultyM, resultzM);
			}

			return string.Empty;
		}
	}

	/// <summary>
	/// Plain settable holder for a node point, its coordinate matrix, a size, an id and a name.
	/// </summary>
	public class StructureNodeVM : GALVENO.DataModel.IModelItem
	{
		public IPoint3D StructureNode
		{
			get;
			set;
		}

		public IMatrix44 NodeLcs
		{
			get;
			set;
		}

		public double Size
		{
			get;
			set;
		}

		public Guid ContainerID
		{
			get { throw new NotImplementedException(); }
		}

		public int Id
		{
			get;
			set;
		}

		public string Name
		{
			get;
			set;
		}

		public int CompareTo(object obj)
		{
			throw new NotImplementedException();
		}

		public void Modify()
		{
			throw new NotImplementedException();
		}

		public void NotifyAllChanges()
		{
			throw new NotImplementedException();
		}
	}
}
