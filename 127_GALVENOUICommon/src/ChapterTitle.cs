/*
 * Flow-document Run that shows a chapter's number and description as its text. It shares its three
 * chapter properties with ProtocolChapter through AddOwner and inherits their values down the
 * element tree. The text is built once, when the element loads, and every property change goes
 * through one shared static callback to the instance.
 */
using System.Windows;
using System.Windows.Documents;

namespace GALVENO.UI.Common
{
    /// <summary>
    /// Implements chapter title control.
    /// </summary>
    public class ChapterTitle : Run
    {
        public static readonly DependencyProperty ChapterDescriptionProperty;
        public static readonly DependencyProperty ChapterNumberProperty;
        public static readonly DependencyProperty ChaperLevelProperty;

        /// <summary>
        /// Initializes dependency properties.
        /// </summary>
        static ChapterTitle()
        {
            // Marked Inherits, so a value set on an enclosing element reaches this title without
            // being set on it directly.
            ChapterDescriptionProperty = ProtocolChapter.ChapterDescriptionProperty.AddOwner(typeof(ChapterTitle),
                new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.Inherits, OnChapterDataChanged));

            ChapterNumberProperty = ProtocolChapter.ChapterNumberProperty.AddOwner(typeof(ChapterTitle),
                new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.Inherits, OnChapterDataChanged));

            // Level defaults to 1, matching its int type, where the two text properties default to
            // an empty string.
            ChaperLevelProperty = ProtocolChapter.ChaperLevelProperty.AddOwner(typeof(ChapterTitle),
                new FrameworkPropertyMetadata(1, FrameworkPropertyMetadataOptions.Inherits, OnChapterDataChanged));
        }

        public ChapterTitle()
        {
            Loaded += OnLoaded;
        }

        public string ChapterDescription
        {
            get => (string)GetValue(ChapterDescriptionProperty);
            set => SetValue(ChapterDescriptionProperty, value);
        }

        public string ChapterNumber
        {
            get => (string)GetValue(ChapterNumberProperty);
            set => SetValue(ChapterNumberProperty, value);
        }

        public int ChapterLevel
        {
            get => (int)GetValue(ChaperLevelProperty);
            set => SetValue(ChaperLevelProperty, value);
        }

        /// <summary>
        /// Handles the LoadedEvent event - sets the text from the chapter number and description.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An System.Windows.RoutedEventArgs that contains the event data.</param>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Joins number and description with one space. For example, number "2.1" and
            // description "Scope" give "2.1 Scope", and with both left at their defaults the text
            // is a single space.
            this.Text = string.Format("{0} {1}", this.ChapterNumber, this.ChapterDescription);
        }

        private void SetChapterInfo()
        {
        }

        /// <summary>
        /// Registered as the change callback for all three properties, so it runs only when a
        /// property's effective value changes.
        /// </summary>
        private static void OnChapterDataChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            (sender as ChapterTitle).SetChapterInfo();
        }
    }
}
