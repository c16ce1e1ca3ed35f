namespace GALVENO.Common.Services.Steel
{
	using GALVENO.Services.Steel;
	using GALVENO.DataModel;

	/// <summary>
	/// Representation of limits for one deflection criterium code item.
	/// </summary>
	public class DeflectionLimitItem : PersistentBase, IDeflectionLimitItem
	{
		#region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="criterium">criterium</param>
		/// <param name="limit">limit</param>
		public DeflectionLimitItem(int criterium, double limit)
		{
			// Fields are set directly, so construction raises no property change notifications.
			this.criterium = criterium;
			this.limit = limit;
		}
		#endregion Constructors

		/// <summary>
		/// Gets or sets criterium
		/// </summary>
		public int Criterium
		{
			get { return this.criterium; }
			set {
				// The event is raised only on an actual change, so assigning the same value stays
				// silent.
				if (this.criterium != value)
				{
					this.criterium = value;
					this.NotifyPropertyChanged("Criterium");
				}
			}
		}

		/// <summary>
		/// Gets or sets limit
		/// </summary>
		public double Limit
		{
			get { return this.limit; }
			set
			{
				// Exact floating comparison: any bit difference in the limit raises the change
				// notification.
				if (this.limit != value)
				{
					this.limit = value;
					this.NotifyPropertyChanged("Limit");
				}
			}
		}

		/// <summary>
		/// These backing fields hold the state persisted through PersistentBase.
		/// </summary>
		private int criterium;
		private double limit;
	}
}
