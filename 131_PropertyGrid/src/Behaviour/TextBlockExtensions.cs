/*
 * Attached property that lets a TextBlock's inline content be set as a whole collection of Inline
 * objects. Setting the value, through SetBindableInlines or a binding, raises
 * OnBindableInlinesChanged, which replaces the TextBlock's inlines with the new items.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace PropertyGrid.Behaviour
{
    public static class TextBlockExtensions
    {
        public static readonly DependencyProperty BindableInlinesProperty =
            DependencyProperty.RegisterAttached(
                "BindableInlines",
                typeof(IEnumerable<Inline>),
                typeof(TextBlockExtensions),
                new PropertyMetadata(null, OnBindableInlinesChanged));

        public static IEnumerable<Inline> GetBindableInlines(DependencyObject target)
        {
            // Both accessors reject a null target with ArgumentException before touching the
            // property.
            if (target == null)
            {
                throw new ArgumentException("target is null");
            }

            return (IEnumerable<Inline>)target.GetValue(BindableInlinesProperty);
        }

        public static void SetBindableInlines(DependencyObject target, IEnumerable<Inline> value)
        {
            if (target == null)
            {
                throw new ArgumentException("target is null");
            }

            target.SetValue(BindableInlinesProperty, value);
        }

        private static void OnBindableInlinesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Targets that are not a TextBlock are ignored. Only a new value triggers this, so
            // items later added to the same collection are not shown; a null value leaves the
            // TextBlock empty.
            if (d is TextBlock textBlock)
            {
                textBlock.Inlines.Clear();
                if (e.NewValue is IEnumerable newInlines)
                {
                    textBlock.Inlines.AddRange(newInlines);
                }
            }
        }
    }
}
