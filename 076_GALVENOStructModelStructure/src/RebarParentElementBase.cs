using GALVENO.BasicTypes;
using GALVENO.Common.CheckMember;
using GALVENO.DataModel;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Base for the element a bar follows; the child is lazy loaded through the parent container,
	/// so the parent has to be set before Child.
	/// </summary>
	public abstract class RebarParentElementBase : PersistentBase, IRebarParentElementBase
	{
		private ElementBase parent;
		private IModelItem child;
		private ItemInContainerId childIdentifier;

    /// <summary>
		/// Creates a new instance of the rebar parent element
		/// </summary>
		/// <param name="parent">The parent in the container hierarchy</param>
		protected RebarParentElementBase(ElementBase parent)
		{
			// SetParent runs first because the Child setter resolves the identifier through the
			// parent.
			this.SetParent(parent);
			this.Child = null;
		}

		/// <summary>
		/// Creates a new instance of the rebar parent element
		/// </summary>
		/// <param name="parent">The parent in the container hierarchy.</param>
		/// <param name="_child">The object related to the rebar.</param>
		protected RebarParentElementBase(ElementBase parent, IModelItem _child)
		{
			this.SetParent(parent);
			this.Child = _child;
		}

		/// <summary>
		/// Gets or sets the related instance.
		/// </summary>
		/// <value>
		/// Related instance
		/// </value>
		public IModelItem Child
		{
			get { return LazyLoadedStorageItem<IModelItem>.GetValue(this.parent, this.childIdentifier, ref this.child); }
			set { LazyLoadedStorageItem<IModelItem>.SetValue(this.parent, ref this.childIdentifier, ref this.child, value); }
		}

		internal void SetParent(ElementBase parent)
		{
			if (this.parent != parent)
			{
				this.parent = parent;
			}
		}
    
    internal ElementBase Parent => parent;

    /// <summary>
    /// Length of the whole path; subclasses return 0 when there is no geometry.
    /// </summary>
    public abstract double GetLength();

		public abstract IPoint3D GetStartPoint();

		public abstract IPoint3D GetEndPoint();

		/// <summary>
		/// Number of one-dimensional members along the path; single-element parents report 1.
		/// </summary>
		public abstract int GetMember1DCount();

		public abstract double GetLengthMember1D(int member1DIndex);

	}
}
