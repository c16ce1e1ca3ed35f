using System.Collections.Generic;
using GALVENO.Geometry2D;

namespace GALVENO.StructModel.Libraries.CrossSection
{
	public partial interface ICrossSection
	{
		/// <summary>
		/// The joints between the components of the section (null or empty when there are none).
		/// </summary>
		IList<ICssJoint> CssJoints { get; }
	}

	/// <summary>
	/// A joint between components of a cross-section: its polygons and the components it joins.
	/// </summary>
	public interface ICssJoint
	{
		/// <summary>
		/// The number of the component the joint refers to.
		/// </summary>
		int IC { get; set; }

		/// <summary>
		/// The joint is a beam joint.
		/// </summary>
		bool IsBeam { get; set; }

		IList<IPolygon2D> Polygons { get; }

		IList<CssJointComponents> JointComponents { get; }
	}

	/// <summary>
	/// The components a joint ties together: the other components and the dependent ones.
	/// </summary>
	public class CssJointComponents
	{
		public CssJointComponents()
		{
			CssCompOther = new List<ICssComponent>();
			CssCompDependent = new List<ICssComponent>();
		}

		public IList<ICssComponent> CssCompOther { get; }

		public IList<ICssComponent> CssCompDependent { get; }
	}
}
