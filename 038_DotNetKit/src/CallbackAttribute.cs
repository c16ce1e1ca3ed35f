/*
 * Marks a method with a callback name, read back through Name; a method may carry several of
 * these, one per name.
 */
using System;

namespace DotNetKit
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class CallbackAttribute : Attribute
    {
        private readonly string name;
        public string Name
        {
            get
            {
                return name;
            }
        }

        public CallbackAttribute(string name)
        {
            this.name = name;
        }
    }
}
