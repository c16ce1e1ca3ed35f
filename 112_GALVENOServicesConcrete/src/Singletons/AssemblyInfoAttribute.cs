/*
 * Defines an internal attribute whose constructor takes one string and does not store it.
 */
using System;

namespace Singletons
{
    internal class AssemblyInfoAttribute : Attribute
    {
        public AssemblyInfoAttribute(string str)
        {
        }
    }
}
