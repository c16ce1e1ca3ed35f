/*
 * Finds open-model elements by Id in a list by scanning from the end.
 */
using SyneLin.OpenModel;
using System.Collections.Generic;

namespace ElroLiaToIOMLib
{
    public static class OpenElementHelper
    {
        public static int GetIndexById<T>(int id, IList<T> sourceCollection) where T : OpenElementId
        {
            // Because the scan runs backwards, duplicate ids return the highest index; an empty
            // list or no match gives -1.
            int index = sourceCollection.Count - 1;
            while (index >= 0)
            {
                if (sourceCollection[index].Id == id)
                {
                    return index;
                }
                --index;
            }
            return -1;
        }

        public static T GetElementById<T>(int id, IList<T> sourceCollection) where T : OpenElementId
        {
            int idIndex = GetIndexById<T>(id, sourceCollection);
            // A missing id returns default(T), which is null for reference types.
            if (idIndex < 0)
                return default(T);
            return sourceCollection[idIndex];
        }

    }
}
