using System;
using System.Collections.Generic;
using System.Reflection;

namespace PrideZa.Tools
{
    /// <summary>
    /// Difference in property of two objects
	/// </summary>
    public class Difference
    {
        /// <summary>
        /// Name of the property that is different
		/// </summary>
        public string PropertyName { get; set; }
    }

    /// <summary>
    /// Object difference
    /// </summary>
    public class ObjectDiff
    {
        /// <summary>
        /// Create instance
        /// </summary>
        public ObjectDiff()
        {
            Differencies = new List<Difference>();
        }

        /// <summary>
        /// Create instance
        /// </summary>
        /// <param name="id"></param>
        /// <param name="type"></param>
        /// <param name="propertyName"></param>
        public ObjectDiff(int id, Type type, string propertyName)
        {
            ID = id;
            ObjectType = type;
            Differencies = new List<Difference>() { new Difference() { PropertyName = propertyName } };
        }

        /// <summary>
        /// Type of object
        /// </summary>
        public Type ObjectType { get; set; }

        /// <summary>
        /// Unique id of object
        /// </summary>
        public int ID { get; set; }
        
        /// <summary>
        /// Differences of the two objects
        /// </summary>
        public List<Difference> Differencies { get; set; }
    }

    /// <summary>
    /// Tools for object difference
    /// </summary>
    public static class ObjectDiffTools
    {
        /// <summary>
        /// Find and return difference betwen the objects. Properties pf posible referenced objects are not checked at this moment
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="oldValue"></param>
        /// <param name="newValue"></param>
        /// <returns></returns>
        public static ObjectDiff GetDifferences<T>(T oldValue, T newValue)
        {
            // newValue must not be null, because its runtime type is read here. The reported
            // ObjectType is the type of the new value.
            ObjectDiff result = new ObjectDiff() { ObjectType = newValue.GetType() };

            // The properties come from the runtime type of oldValue and are then read from
            // newValue as well. If that type has a property newValue lacks, GetValue throws and
            // the empty catch below skips that property.
            foreach (PropertyInfo pi in oldValue.GetType().GetProperties())
            {
                try
                {
                    object val1 = pi.GetValue(oldValue);
                    object val2 = pi.GetValue(newValue);
                    // An int property named ID, in any letter case, supplies the diff's ID, taken
                    // from the new value.
                    if (string.Compare(pi.Name, "ID", true) == 0 && pi.PropertyType == typeof(int))
                    {
                        result.ID = (int)val2;
                    }
                    // A null old value never counts as a difference, even when the new value is
                    // set. Otherwise the values are compared with Equals, so reference types
                    // without their own Equals are compared by identity.
                    if (val1 != null && !val1.Equals(val2))
                    {
                        result.Differencies.Add(new Difference() { PropertyName = pi.Name });
                    }
                }
                catch
                {

                }
            }
            return result;
        }
    }
}
