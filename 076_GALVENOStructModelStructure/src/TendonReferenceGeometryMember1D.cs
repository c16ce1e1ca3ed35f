using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Collections.ObjectModel;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using SyneLin.BriviDex;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The reference curve of a tendon that runs through 1D members: the members are put in a
	/// chain (the end of one is the start of the next) and their axes, segment by segment, make
	/// the curve; each segment is turned by the rotation of the member's element on it.
	/// </summary>
	[BriviDexIgnoreClass]
	internal class TendonReferenceGeometryMember1D : ElementBase, ITendonReferenceGeometryMember1D
	{
		private const double Tolerance = 1e-6;

		private ObservableCollection<IMember1D> members = new ObservableCollection<IMember1D>();

		[NonSerialized]
		private IList<IMember1D> sortedMembers;

		[NonSerialized]
		private IPolyLine3D referenceCurve;

		[NonSerialized]
		private IList<double> rotationCurveSegments;

		public TendonReferenceGeometryMember1D()
		{
			members.CollectionChanged += OnMembersChanged;
		}

		/// <summary>
		/// The members the tendon runs through, in any order.
		/// </summary>
		public IList<IMember1D> Members => members;

		/// <summary>
		/// The members in the order the tendon passes them: a chain starting at the member whose
		/// start is no other member's end. Members that do not join the chain follow in the order
		/// they were given.
		/// </summary>
		public IList<IMember1D> SortedMembers
		{
			get
			{
				Reset();
				return sortedMembers;
			}
		}

		public IPolyLine3D ReferenceCurve
		{
			get
			{
				Reset();
				return referenceCurve;
			}
		}

		public IList<double> RotationCurveSegments
		{
			get
			{
				Reset();
				return rotationCurveSegments;
			}
		}

		public void CopyTo(ITendonReferenceGeometry to)
		{
			if (to is TendonReferenceGeometryMember1D target)
			{
				target.members.Clear();
				foreach (IMember1D member in members)
				{
					target.members.Add(member);
				}
			}
		}

		public override void OnLoad()
		{
			base.OnLoad();
			members.CollectionChanged -= OnMembersChanged;
			members.CollectionChanged += OnMembersChanged;
			Release();
		}

		private void OnMembersChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			Release();
			Modify();
			NotifyPropertyChanged("ReferenceGeometry");
		}

		private void Release()
		{
			sortedMembers = null;
			referenceCurve = null;
			rotationCurveSegments = null;
		}

		private void Reset()
		{
			if (sortedMembers != null)
			{
				return;
			}

			sortedMembers = Sort(members);
			if (sortedMembers.Count == 0)
			{
				return;
			}

			referenceCurve = new PolyLine3D();
			rotationCurveSegments = new List<double>();
			foreach (IMember1D member in sortedMembers)
			{
				if (member.Geometry == null)
				{
					continue;
				}

				foreach (ISegment3D segment in member.Geometry.Segments)
				{
					referenceCurve.Add(segment);
					IElement1D element = member.GetElementOnSegment(segment);
					rotationCurveSegments.Add(element != null ? element.RotationRx : 0);
				}
			}
		}

		private static IList<IMember1D> Sort(IList<IMember1D> members)
		{
			var rest = new List<IMember1D>(members);
			var sorted = new List<IMember1D>();
			IMember1D first = rest.Find(m => !rest.Exists(o => o != m && Joins(o, m)));
			IMember1D current = first ?? (rest.Count > 0 ? rest[0] : null);
			while (current != null)
			{
				sorted.Add(current);
				rest.Remove(current);
				IMember1D previous = current;
				current = rest.Find(m => Joins(previous, m));
			}

			sorted.AddRange(rest);
			return sorted;
		}

		/// <summary>True when the member "next" starts where "member" ends.</summary>
		private static bool Joins(IMember1D member, IMember1D next)
		{
			if (member.Geometry == null || next.Geometry == null || member.Geometry.Count == 0 || next.Geometry.Count == 0)
			{
				return false;
			}

			IPoint3D end = member.Geometry[member.Geometry.Count - 1].EndPoint;
			IPoint3D start = next.Geometry[0].StartPoint;
			return GeomOperation.Distance(end, start) <= Tolerance;
		}
	}
}
