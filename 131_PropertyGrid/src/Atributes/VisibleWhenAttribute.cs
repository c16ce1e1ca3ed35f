/*
 * Field attribute with two forms: a target element name with an optional invert flag, or a fixed
 * bool. Visible stays null in the first form and is set only by the second, where TargetElement is
 * null and Invert false, so Visible tells which form was used.
 */
using System;
using System.ComponentModel;

namespace PropertyGrid.Atributes
{
    /// <summary>
    /// Property can be collapsed when the target element is null or Empty.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed class VisibleWhenAttribute : Attribute
    {
        private readonly bool? visible;

        public VisibleWhenAttribute([Localizable(false)] string targetElement, bool invert = false)
        {
            this.TargetElement = targetElement;
            this.Invert = invert;
            this.visible = null;
        }

        public VisibleWhenAttribute(bool browsable)
        {
            this.visible = browsable;
        }

        public bool Invert { get; }

        public string TargetElement { get; }

        public bool? Visible
        {
            get
            {
                return this.visible;
            }
        }
    }
}
