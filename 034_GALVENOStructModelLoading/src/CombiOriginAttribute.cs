using GALVENO.DataModel;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Popis puvodu kombinace zatizeni
	/// </summary>
    public class CombiOriginAttribute : PersistentBase
    {
        /// <summary>
        /// Never null after construction; the setter stores whatever it is given, null included.
        /// </summary>
        string description;

        /// <summary>
        /// Constructor
        /// </summary>
        public CombiOriginAttribute()
        {
            description = string.Empty;          
        }

		/// <summary>
		/// Description string
		/// </summary>
		public string Description { get { return description; } set { description = value; } }
    }
}
