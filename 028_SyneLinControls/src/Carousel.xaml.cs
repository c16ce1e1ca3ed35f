/*
 * Shows the items of a Selector one at a time and cross-fades between them when the selection
 * moves. Moves come from the Next and Previous commands, from the Left and Right keys, or from a
 * write to InternalSelectedIndex. Each of these ends in ChangeSelectedItem, which checks the index
 * and hands the current and target elements to Animate. Animate changes SelectedItem only after
 * the old element has faded out. OnSelectionChanged then copies SelectedIndex back into
 * InternalSelectedIndex, so the two indexes agree once a move has finished. AllowLoop decides
 * whether stepping past either end wraps round.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using PrideZa.Mvvm.Command;

namespace SyneLin.Controls
{
    /// <example>
    /// The code below shows usage of the carousel. Carousel is configured to be shown with empty content and to animate to content with percentage equal to 1.02.
    /// For this reason the content will be bigger than the Carousel itself.
    /// <code>
    /// <![CDATA[
    ///<ctrl:Carousel Style="{DynamicResource ConnectionsTypicalConnectionsCarouselStyle}" InternalSelectedIndex="0" 
    ///               NextCommand="{Binding HoverNextCommand}" PreviousCommand="{Binding HoverPreviousCommand}">
    ///
    ///    <ContentPresenter Style="{StaticResource EmptyPreviewPresenterStyle}" Content="{Binding SelectedConnection.ConnectionTemplate}" RenderTransformOrigin="0.5 0.5">
    ///        <ContentPresenter.RenderTransform>
    ///            <ScaleTransform
    ///                                           ScaleX="1.02"
    ///                                           ScaleY="1.02">
    ///            </ScaleTransform>
    ///        </ContentPresenter.RenderTransform>
    ///    </ContentPresenter>
    ///
    ///</ctrl:Carousel>
    /// ]]>
    /// </code>
    /// </example>
    public class Carousel : Selector
    {
        /// <summary>
        /// Copied from Items on every collection change, so bindings on this property see the
        /// control's own ItemCollection.
        /// </summary>
        public static readonly DependencyProperty InternalItemsProperty =
                DependencyProperty.Register(nameof(InternalItems), typeof(ItemCollection),
                typeof(Carousel));

        /// <summary>
        /// Writing this property is the index-based way to start a move. A markup value of 0 equals
        /// the default, so it raises no change callback.
        /// </summary>
        public static readonly DependencyProperty InternalSelectedIndexProperty =
            DependencyProperty.Register(nameof(InternalSelectedIndex), typeof(int),
            typeof(Carousel), new PropertyMetadata(0, OnMySelectedIndexChanged));

        public static readonly DependencyProperty NextCommandProperty =
            DependencyProperty.Register(nameof(NextCommand), typeof(ICommand),
            typeof(Carousel));

        /// <summary>
        /// False by default, so both the commands and the arrow keys stop at the first and last
        /// items.
        /// </summary>
        public static readonly DependencyProperty AllowLoopProperty =
            DependencyProperty.Register(nameof(AllowLoop), typeof(bool),
            typeof(Carousel), new PropertyMetadata(false));

        public static readonly DependencyProperty PreviousCommandProperty =
            DependencyProperty.Register(nameof(PreviousCommand), typeof(ICommand),
            typeof(Carousel));

        public ItemCollection InternalItems
        {
            get { return (ItemCollection)GetValue(InternalItemsProperty); }
            set { SetValue(InternalItemsProperty, value); }
        }

        public int InternalSelectedIndex
        {
            get { return (int)GetValue(InternalSelectedIndexProperty); }
            set { SetValue(InternalSelectedIndexProperty, value); }
        }

        public ICommand NextCommand
        {
            get { return (ICommand)GetValue(NextCommandProperty); }
            set { SetValue(NextCommandProperty, value); }
        }

        /// <summary>
        /// Specify whether the next command loops to first item on reaching last item and vice versa.
        /// </summary>
        public bool AllowLoop
        {
            get { return (bool)GetValue(AllowLoopProperty); }
            set { SetValue(AllowLoopProperty, value); }
        }

        public ICommand PreviousCommand
        {
            get { return (ICommand)GetValue(PreviousCommandProperty); }
            set { SetValue(PreviousCommandProperty, value); }
        }

        /// <summary>
        /// Runs for any change, including bindings; an index outside Items is ignored.
        /// </summary>
        private static void OnMySelectedIndexChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as Carousel).ChangeSelectedItem((int)e.NewValue);
        }

        /// <summary>
        /// The commands are stored as local values, so a value set or bound from markup replaces
        /// them. The Left and Right keys still call OnPrevious and OnNext directly either way.
        /// </summary>
        public Carousel()
        {
            this.SetValue(PreviousCommandProperty, new DelegateCommand(OnPrevious, CanPrevious));
            this.SetValue(NextCommandProperty, new DelegateCommand(OnNext, CanNext));
        }

        /// <summary>
        /// Items is copied into InternalItems before the base class handles the change.
        /// </summary>
        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            if (base.Items != null)
            {
                this.InternalItems = this.Items;
            }
            base.OnItemsChanged(e);
        }

        /// <summary>
        /// Keeps InternalSelectedIndex in step with the real selection, including the selection
        /// that Animate sets. The property callback then runs ChangeSelectedItem only if the index
        /// value actually changed.
        /// </summary>
        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            this.InternalSelectedIndex = this.SelectedIndex;
            base.OnSelectionChanged(e);
        }


        /// <summary>
        /// The base class sees the key first. Left and Right are then marked handled so they do not
        /// bubble further.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            if (e.Key == Key.Left)
            {
                OnPrevious();
                e.Handled = true;
            }
            else if (e.Key == Key.Right)
            {
                OnNext();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Points the default style key at Carousel, so the theme style for this type supplies its
        /// template.
        /// </summary>
        static Carousel()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                typeof(Carousel), new FrameworkPropertyMetadata(typeof(Carousel)));
        }

        /// <summary>
        /// Fades the old element out, and only when that finishes swaps SelectedItem and fades the
        /// new element in from 0. With no old element, the new one fades in at once.
        /// </summary>
        private void Animate(UIElement oldElement, UIElement newElement)
        {
            var animSpeed = new TimeSpan((long)((TimeSpan.TicksPerSecond * 0.4f) / 2)); // It equals to 0.2 seconds
            var animPauseTime = new TimeSpan((long)((TimeSpan.TicksPerSecond * 1.2f) / 2)); // It equals to 0.6 seconds
            // One fade-in instance serves both branches and always animates up to full opacity.
            DoubleAnimation fadeInAnimation = new DoubleAnimation(1, animPauseTime);

            if (oldElement != null)
            {
                DoubleAnimation fadeOutAnimation = new DoubleAnimation(0, animSpeed);
                // Selection changes here rather than at the start, so the outgoing item stays
                // selected while it fades.
                fadeOutAnimation.Completed += (o, e) =>
                {
                    newElement.Opacity = 0;

                    this.SelectedItem = newElement;

                    newElement.BeginAnimation(UIElement.OpacityProperty, fadeInAnimation);
                };
                oldElement.BeginAnimation(UIElement.OpacityProperty, fadeOutAnimation);
            }
            else
            {
                newElement.Opacity = 0;
                newElement.BeginAnimation(UIElement.OpacityProperty, fadeInAnimation);
            }
        }

        /// <summary>
        /// Also serves as the Next command's can-execute check. Example: with 3 items and
        /// SelectedIndex 2, the test is 2 &lt; 2, which is false unless AllowLoop is set.
        /// </summary>
        private bool CanNext()
        {
            return this.AllowLoop || this.SelectedIndex < this.Items.Count - 1;
        }

        /// <summary>
        /// With no selection, SelectedIndex is -1, so this returns true. OnPrevious then computes
        /// -2 and either wraps to the last item or does nothing.
        /// </summary>
        private bool CanPrevious()
        {
            return this.AllowLoop || this.SelectedIndex != 0;
        }

        /// <summary>
        /// Rejects out-of-range targets before anything is animated. The old element is null when
        /// the current SelectedIndex is -1 or out of range, which sends Animate down its
        /// fade-in-only branch.
        /// </summary>
        private void ChangeSelectedItem(int index)
        {
            if (index < 0 || index >= this.Items.Count)
            {
                return;
            }

            var selectedIndex = this.SelectedIndex;
            var oldElement = selectedIndex >= 0 && selectedIndex < this.Items.Count
                ? this.Items[selectedIndex] as UIElement
                : null;
            var newElement = this.Items[index] as UIElement;

            this.Animate(oldElement, newElement);
        }

        /// <summary>
        /// Example: with 3 items at index 2, the target is 3, which wraps to 0 with AllowLoop and
        /// is dropped without it. With no selection, -1 + 1 gives 0, the first item.
        /// </summary>
        private void OnNext()
        {
            var selectedIndex = this.SelectedIndex + 1;

            if (selectedIndex >= this.Items.Count)
            {
                if (this.AllowLoop)
                {
                    selectedIndex = 0;
                }
                else
                {
                    return;
                }
            }

            this.ChangeSelectedItem(selectedIndex);
        }

        private void OnPrevious()
        {
            var selectedIndex = this.SelectedIndex - 1;

            if (selectedIndex < 0)
            {
                if (this.AllowLoop)
                {
                    // Wraps to the last item; with an empty list this yields -1, which is ignored.
                    selectedIndex = this.Items.Count - 1;
                }
                else
                {
                    return;
                }
            }

            this.ChangeSelectedItem(selectedIndex);
        }
    }
}
