using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Extension of rebar. Rebar can be extended to the values specified (in middle or extreme support) or to the position along member (in spans). Extension value can be specified as absolute or relative value.
	/// </summary>
	public class RebarExtension : ElementBase, IRebarExtension
	{
		public RebarExtension()
		{
		}

		/// <summary>
		/// Creates a deep-clone of this object.
		/// </summary>
		/// <param name="source">Source object.</param>
		public RebarExtension(RebarExtension source)
		{
			this.relative = source.relative;
			this.extension = source.extension;
		}

		/// <summary>
		/// Creates a new instance of RebarExtension class.
		/// </summary>
		/// <param name="_relative">If true the value for "Extension" is in relative coordinate recalculated for each rebar.</param>
		/// <param name="_extension">Extension length of rebar relatively to the actual base member or support length.</param>
		public RebarExtension(bool _relative, double _extension)
		{
			this.relative = _relative;
			this.extension = _extension;
		}

		/// <summary>
		/// Gets or sets the value that determines how positions Start and End are evaluated. If true the value for "Start" and "End" is in relative coordinate. This value helps to recalculate the Start and End value automatically in case of different sizes of beam or column.
		/// </summary>
		/// <value>
		/// True if Relative is a relative coordinate otherwise false.
		/// </value>
		public bool Relative
		{
			get { return this.relative; }
			set
			{
				// The flag is compared first, so setting the same value does not mark the element
				// modified.
				if (this.relative != value)
				{
					this.relative = value;
					this.Modify();
				}
			}
		}

		/// <summary>
		/// Gets or sets the length of the rebar extension relatively to the actual base member or support length.
		/// </summary>
		/// <value>
		/// The rebar extension length.
		/// </value>
		public double Extension
		{
			get { return this.extension; }
			set
			{
				// Unlike Relative, every assignment marks the element modified, even when the
				// value is unchanged.
				this.extension = value;
				this.Modify();
			}
		}

		/// <summary>
		/// By default the value of Relative property is false.
		/// </summary>
		/// <returns></returns>
		public IRebarExtension DeepClone()
		{
			return new RebarExtension(this);
		}

		private bool relative;
		private double extension;
	}
}
