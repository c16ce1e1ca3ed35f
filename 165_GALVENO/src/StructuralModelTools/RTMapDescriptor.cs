/*
 * Groups a CssId, thickness and MaterialID, set once at construction, with an object list that
 * starts empty for callers to fill.
 */
namespace StructuralModelTools
{
	internal class RTMapDescriptor
	{
		internal RTMapDescriptor(int cssId, double thickness, int materialId)
		{
			this.RTList = new System.Collections.Generic.List<object>();
			this.CssId = cssId;
			this.Thickness = thickness;
			this.MaterialID = materialId;
		}

		/// <summary>
		/// The setter is private, so callers can change the list's contents but cannot swap in
		/// another list.
		/// </summary>
		internal System.Collections.Generic.List<object> RTList { get; private set; }

		internal int CssId { get; private set; }

		internal double Thickness { get; private set; }

		internal int MaterialID { get; private set; }
	}
}
