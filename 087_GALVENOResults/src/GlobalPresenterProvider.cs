/*
 * Collects report parts in order. Each section or picture container goes into one list and its
 * data into a second list at the same index, so GetNumObjects and GetObject read them back as
 * pairs.
 */
using System.Collections;
using System.Windows.Documents;

namespace GALVENO.Results
{
	public class GlobalPresenterProvider
	{
		ArrayList listPrezenters = new ArrayList();
		ArrayList listPrezentedData = new ArrayList();
		public GlobalPresenterProvider()
		{
		}
		
		public void AddObject(Section prezenterObj,object PrezentedData)
        {
			listPrezenters.Add(prezenterObj);
			listPrezentedData.Add(PrezentedData);
		}

		public int GetNumObjects()
		{
			return listPrezenters.Count;
		}

		/// <summary>
		/// Throws ArgumentOutOfRangeException for an index outside 0 to GetNumObjects() minus one.
		/// </summary>
		public void GetObject(int inx, ref object prezenterObj, ref object PrezentedData)
		{
			 prezenterObj = listPrezenters[inx];
			 PrezentedData = listPrezentedData[inx];
		}
		// Adds a BlockUIContainer containing a scene, with no presented data
		public void AddPicture(BlockUIContainer sceneContainer)
		{
			listPrezenters.Add(sceneContainer);
			// Adding null keeps the data list the same length as the presenter list.
			listPrezentedData.Add(null);
		}
	}
}
