/*
 * A WPF user control that shows a property grid column next to a 2D scene view and an optional
 * help image. Its dependency properties push changes into the child elements through static change
 * callbacks. A new Picture is loaded into the active scene control and zoomed to fit, and a help
 * image is shown or collapsed depending on whether one is set. The active scene control starts as
 * the built-in myScene2DCtrl and can be redirected to an external control, which hides the
 * built-in one. Load and size-change handlers keep PictureSize current, and a WsLibItemVM data
 * context decides which parts are visible.
 */
using GALVENO.ControlLibraryWpf;
using GALVENO.SceneDrw2D;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace PrideZa.PropertyGrid.WsLib.Controls
{
    /// <summary>
    /// Interaction logic for WsLibItemControl.xaml
    /// </summary>
    public partial class WsLibItemControl : UserControl
    {
        #region DependencyProperty
        /// <summary>
        /// The default minimum height is 200. The change callback copies the value to both the help
        /// image and the built-in scene control, so changing it afterwards resizes both together.
        /// </summary>
        public static readonly DependencyProperty ImageAndSceneMinHeightProperty = DependencyProperty.Register("ImageAndSceneMinHeight", typeof(double), typeof(WsLibItemControl), new PropertyMetadata(200.0, OnImageAndSceneMinHeightChanged));

        /// <summary>
        /// A new Picture goes only to the scene control that is active when the value changes. A
        /// scene set before ExternalSceneCtrl is assigned is not sent again to the new control.
        /// </summary>
        public static readonly DependencyProperty pictureProperty = DependencyProperty.Register("Picture", typeof(Scene2D), typeof(WsLibItemControl), new PropertyMetadata(null, OnPictureChanged));

        public static readonly DependencyProperty pictureSizeProperty = DependencyProperty.Register("PictureSize", typeof(System.Windows.Size), typeof(WsLibItemControl), new PropertyMetadata(new System.Windows.Size(), OnPictureSizeChanged));

        public static readonly DependencyProperty pictureHelpProperty = DependencyProperty.Register("PictureHelp", typeof(ImageSource), typeof(WsLibItemControl), new PropertyMetadata(null, OnPictureHelpChanged));
        #endregion

        /// <summary>
        /// This is the scene control that receives Picture updates and zoom calls. The constructor
        /// sets it to the built-in myScene2DCtrl, and the ExternalSceneCtrl setter replaces it.
        /// </summary>
        public SceneControl2D ActualSceneCtrl { get; private set;}

        /// <summary>
        /// The getter returns the rendered width of the first grid column, while the setter assigns
        /// a fixed pixel width, so reading it straight after a set can return the old width until
        /// layout runs.
        /// </summary>
        public double WidthPropGrid
        {
            get
            {
                return this.mainLayout.ColumnDefinitions[0].ActualWidth;
            }
            set
            {
                this.mainLayout.ColumnDefinitions[0].Width = new System.Windows.GridLength(value);
            }
        }

        public SceneControl2D ExternalSceneCtrl
        {
            get
            {
                // The getter reports the active control only while the built-in control is
                // collapsed, and null otherwise. If the built-in control was collapsed by
                // SceneControlVisibility or by the data context, the getter returns myScene2DCtrl
                // itself.
                if (this.myScene2DCtrl.Visibility == System.Windows.Visibility.Collapsed)
                {
                    return this.ActualSceneCtrl;
                }
                return null;
            }
            set
            {
                if (value == null)
                {
                    this.ActualSceneCtrl = this.myScene2DCtrl;
                    this.myScene2DCtrl.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    this.ActualSceneCtrl = value;
                    this.myScene2DCtrl.Visibility = System.Windows.Visibility.Collapsed;
                }
                // The stored size is zeroed so that the PictureSize getter falls back to the
                // actual size of the newly active control.
                this.PictureSize = new System.Windows.Size(0.0, 0.0);
            }
        }

        /// <summary>
        /// This changes only the built-in control's visibility, which also changes what the
        /// ExternalSceneCtrl getter returns.
        /// </summary>
        public System.Windows.Visibility SceneControlVisibility
        {
            get
            {
                return this.myScene2DCtrl.Visibility;
            }
            set
            {
                this.myScene2DCtrl.Visibility = value;
            }
        }

        public double ImageAndSceneMinHeight
        {
            get
            {
                return (double)GetValue(ImageAndSceneMinHeightProperty);
            }
            set
            {
                this.SetValue(ImageAndSceneMinHeightProperty, value);
            }
        }

        public Scene2D Picture
        {
            get
            {
                return (Scene2D)GetValue(pictureProperty);
            }
            set
            {
                this.SetValue(pictureProperty, value);
            }
        }

        public System.Windows.Size PictureSize
        {
            get
            {
                System.Windows.Size picSize = (System.Windows.Size)GetValue(pictureSizeProperty);
                // A zero component is replaced with the active control's actual size, and the
                // stored value is left as it is. For example, a stored size of (0, 150) on a
                // control 400 wide returns (400, 150).
                if (picSize.Width == 0)
                {
                    picSize.Width = this.ActualSceneCtrl.ActualWidth;
                }
                if (picSize.Height == 0)
                {
                    picSize.Height = this.ActualSceneCtrl.ActualHeight;
                }
                return picSize;
            }
            set
            {
                this.SetValue(pictureSizeProperty, value);
            }
        }

        public ImageSource PictureHelp
        {
            get
            {
                return (ImageSource)GetValue(pictureHelpProperty);
            }
            set
            {
                this.SetValue(pictureHelpProperty, value);
            }
        }

        #region Constructors
        [SuppressMessage("Potential Code Quality Issues", "RECS0165:Asynchronous methods should return a Task instead of void", Justification = "<Pending>")]
        public WsLibItemControl()
        {
            InitializeComponent();
            // This must follow InitializeComponent, because myScene2DCtrl is created there. The
            // PictureSize getter and the change callbacks depend on ActualSceneCtrl being set.
            ActualSceneCtrl = myScene2DCtrl;
        }
        #endregion

        private static void OnImageAndSceneMinHeightChanged(System.Windows.DependencyObject d, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            WsLibItemControl conn = d as WsLibItemControl;
            conn.myHelpImage.MinHeight = conn.ImageAndSceneMinHeight;
            conn.myScene2DCtrl.MinHeight = conn.ImageAndSceneMinHeight;
        }

        [SuppressMessage("Potential Code Quality Issues", "RECS0165:Asynchronous methods should return a Task instead of void", Justification = "<Pending>")]
        private static void OnPictureChanged(System.Windows.DependencyObject d, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            WsLibItemControl conn = d as WsLibItemControl;
            Scene2D scene = e.NewValue as Scene2D;
            // The scene is null when Picture is cleared. The new scene is applied first and then
            // zoomed to fit.
            conn.ActualSceneCtrl.UpdateScene(scene, true);
            conn.ActualSceneCtrl.PresenterScene.ZoomAll(3);
        }

        [SuppressMessage("Potential Code Quality Issues", "RECS0165:Asynchronous methods should return a Task instead of void", Justification = "<Pending>")]
        private static void OnPictureSizeChanged(System.Windows.DependencyObject d, System.Windows.DependencyPropertyChangedEventArgs e)
        {
        }

        [SuppressMessage("Potential Code Quality Issues", "RECS0165:Asynchronous methods should return a Task instead of void", Justification = "<Pending>")]
        private static void OnPictureHelpChanged(System.Windows.DependencyObject d, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            WsLibItemControl conn = d as WsLibItemControl;
            ImageSource imgSource = e.NewValue as ImageSource;
            // The help image is visible only while a non-null ImageSource is set. Clearing it also
            // empties Source.
            if (imgSource != null)
            {
                conn.myHelpImage.Source = imgSource;
                conn.myHelpImage.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                conn.myHelpImage.Source = null;
                conn.myHelpImage.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        [SuppressMessage("Potential Code Quality Issues", "RECS0165:Asynchronous methods should return a Task instead of void", Justification = "<Pending>")]
        private void ContentControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The stored size follows the content area's new size on each resize.
            this.PictureSize = e.NewSize;
        }

        [SuppressMessage("Potential Code Quality Issues", "RECS0165:Asynchronous methods should return a Task instead of void", Justification = "<Pending>")]
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // On load, the active control's laid-out size is captured, and the scene is zoomed
            // once its size is known.
            this.PictureSize = new System.Windows.Size(ActualSceneCtrl.ActualWidth, ActualSceneCtrl.ActualHeight);
            this.ActualSceneCtrl.PresenterScene.ZoomAll(3);
        }

        [SuppressMessage("Potential Code Quality Issues", "RECS0165:Asynchronous methods should return a Task instead of void", Justification = "<Pending>")]
        private void myScene2DCtrl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The zoom is refit whenever the built-in scene control is resized, even when
            // ActualSceneCtrl points to an external control.
            this.ActualSceneCtrl.PresenterScene.ZoomAll(1);
        }

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Only a WsLibItemVM data context changes visibility, and any other value leaves it as
            // it was. The IsDrawing flag can override the visibility set by ExternalSceneCtrl or
            // SceneControlVisibility.
            if (e.NewValue is WsLibItemVM cvm)
            {
                myScene2DCtrl.Visibility = cvm.IsDrawing ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                myHelpImage.Visibility = cvm.IsHelpPicture ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            }
        }
    }
}
