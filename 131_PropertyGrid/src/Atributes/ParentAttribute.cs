using System;
using System.ComponentModel;

namespace PropertyGrid.Atributes
{
    /// <summary>
    /// Designates a parent element to which items should be bound. If parent element is successfuly found.
    /// given name property name is enough for property to not be bound to any other elements.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class ParentAttribute : Attribute
    {
        public ParentAttribute([Localizable(false)] string parentElement)
        {
            // The parent is matched by name. Fields without this attribute may still be bound to
            // other elements.
            this.ParentElement = parentElement;
        }

        public string ParentElement { get; }
    }
}
