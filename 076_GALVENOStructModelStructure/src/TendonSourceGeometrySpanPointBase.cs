using GALVENO.DataModel;
using SyneLin.BriviDex;
using System;

namespace GALVENO.StructModel.Structure
{
	[BriviDexIgnoreClass()]
	internal class TendonSourceGeometrySpanPointBase : PersistentBase, ITendonSourceGeometrySpanPointBase, ICloneable
	{
		VerticalDistanceFrom verticalDistance;
		double verticalDistanceValue;

		/// <summary>
		/// Gets or sets the vertical distance from
		/// </summary>
		public VerticalDistanceFrom VerticalDistance
		{
			get { return verticalDistance; }
			set 
			{ 
				// Setting an equal value is a no-op: the model is not marked modified and no
				// change notification is raised.
				if (verticalDistance != value)
				{
					verticalDistance = value;

					Modify();
					OnPropertyChanged("VerticalDistance");
				}
			}
		}

		/// <summary>
		/// Gets or sets the value of the vertical distance
		/// </summary>
		public double VerticalDistanceValue
		{
			get { return verticalDistanceValue; }
			set
			{
				// Exact double comparison, so any difference, however small, counts as a change.
				if (verticalDistanceValue != value)
				{
					verticalDistanceValue = value;

					Modify();
					OnPropertyChanged("VerticalDistanceValue");
				}
			}
		}

		/// <summary>
		/// Copies properties of this instance to the specified object
		/// </summary>
		/// <param name="to">Target instance</param>
		protected virtual void CopyTo(ITendonSourceGeometrySpanPointBase to)
		{
			to.VerticalDistance = VerticalDistance;
			to.VerticalDistanceValue = VerticalDistanceValue;
		}

		/// <summary>
		/// Returns a new object that is a copy of the current instance
		/// </summary>
		public override object Clone()
		{
			// Builds the copy from the runtime type, so derived point types clone as themselves;
			// that type needs a public parameterless constructor. CopyTo is virtual so subclasses
			// can add their own fields.
			object c = Activator.CreateInstance(GetType());
			CopyTo(c as ITendonSourceGeometrySpanPointBase);
			return c;
		}
	}
}
