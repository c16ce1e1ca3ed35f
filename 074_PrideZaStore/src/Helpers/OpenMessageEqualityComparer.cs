/*
 * Treats OpenMessage values as equal when they refer to the very same Object and hashes them by
 * that object, with one lazily created shared comparer instance.
 */
using SyneLin.OpenModel.Message;
using System;
using System.Collections.Generic;

namespace PrideZa.Store.Helpers
{
    public class OpenMessageEqualityComparer : IEqualityComparer<OpenMessage>
    {
        static IEqualityComparer<OpenMessage> instance;

        public static IEqualityComparer<OpenMessage> Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new OpenMessageEqualityComparer();
                }

                return instance;
            }
        }

        public bool Equals(OpenMessage x, OpenMessage y)
        {
            // Casting both sides to object forces a reference comparison, so no overloaded ==
            // applies.
            return (object)x.Object == (object)y.Object;
        }

        public int GetHashCode(OpenMessage obj)
        {
            return obj.Object.GetHashCode();
        }
    }
}
