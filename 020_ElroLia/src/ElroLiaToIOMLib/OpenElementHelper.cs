/*
 * Finds open-model elements in a list by their Id. GetElementById builds on GetIndexById and turns
 * its -1 into null.
 */
using System.Collections.Generic;
using SyneLin.OpenModel;

namespace ElroLiaToIOMLib
{
    public static class OpenElementHelper
    {
        public static int GetIndexById<T>(int id, IList<T> sourceCollection) where T : class, OpenElementId
        {
            // The list is scanned from the end, so with duplicate ids the last match wins; for ids
            // [4, 9, 4], a search for 4 returns 2.
            for (int i = sourceCollection.Count - 1; i >= 0; i--)
            {
                if (sourceCollection[i].Id == id)
                {
                    return i;
                }
            }

            //not found
            return -1;
        }

        public static T GetElementById<T>(int id, IList<T> sourceCollection) where T : class, OpenElementId
        {
            int index = GetIndexById(id, sourceCollection);
            // A missing id gives null instead of an exception.
            if (index < 0)
            {
                return null;
            }

            return sourceCollection[index];
        }
    }
}
