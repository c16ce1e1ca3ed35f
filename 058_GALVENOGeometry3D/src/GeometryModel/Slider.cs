using System;
using GALVENO.DataModel;
using System.Windows.Media;
using GALVENO.StructModel.Structure;

namespace GALVENO.Geometry3D.GeometryModel
{
    /// <summary>
    /// Represents a <c>Slider</c> support node.
    /// </summary>
    public class Slider : ElementBase, IGeometryElementBase, INodeOnLine
    {
        #region Fields

        /// <summary>
        /// <c>Slider</c> location reference on line.
        /// </summary>
        private IPointOnLine basePointOnLine;
        /// <summary>
        /// <c>Slider</c> draw setup.
        /// </summary>
        private IDrawSetup drawSetup;

        #endregion


        /// <summary>
        /// Starts at a default point on line with the default dimensions from Initialize.
        /// </summary>
        public Slider(IDrawSetup drawSetup)
        {
            this.basePointOnLine = new PointOnLine();
            this.drawSetup = drawSetup;
            this.Initialize();
            this.SubscribeGeometryEvents();
        }

        /// <summary>
        /// Keeps the given point by reference; the draw setup supplies StepValue.
        /// </summary>
        public Slider(IPointOnLine pointOnLine, IDrawSetup drawSetup)
        {
            this.basePointOnLine = pointOnLine;
            this.drawSetup = drawSetup;
            this.Initialize();
            this.SubscribeGeometryEvents();
        }

        /// <summary>
        /// Initialize is not called here; Height1 to Height3, Radius and Scale are copied
        /// from the source.
        /// </summary>
        public Slider(Slider slider)
        {
            this.basePointOnLine = new PointOnLine(slider.basePointOnLine);
            // The draw setup is shared with the source slider, not copied.
            this.drawSetup = slider.drawSetup;
            this.Height1 = slider.Height1;
            this.Height2 = slider.Height2;
            this.Height3 = slider.Height3;
            this.Radius = slider.Radius;
            this.Scale = slider.Scale;
            this.SubscribeGeometryEvents();
        }

        #region Properties
        /// <summary>
        /// Gets or sets the geometric representation of the node.
        /// </summary>
        public IPointOnLine BasePointOnLine
        {
            get
            {
                return basePointOnLine;
            }
            set
            {
                // Reference comparison; assigning the same instance does nothing.
                if (basePointOnLine != value)
                {
                    UnsubscribeGeometryEvents();
                    basePointOnLine = value;
                    SubscribeGeometryEvents();
                    Modify();
                }
            }
        }
        /// <summary>
        /// Gets or sets the geometry of the node.
        /// </summary>
        public ElementBase Geometry
        {
            get { return this.basePointOnLine as ElementBase; }
            set
            {
                if (this.basePointOnLine != value)
                {
                    this.UnsubscribeGeometryEvents();
                    // A value that is not an IPointOnLine leaves the field null.
                    this.basePointOnLine = value as IPointOnLine;
                    this.SubscribeGeometryEvents();
                    this.Modify();
                }
            }
        }
        /// <summary>
        /// Gets or sets the height1 of a <c>Slider</c>.
        /// </summary>
        public double Height1
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the height2 of a <c>Slider</c>.
        /// </summary>
        public double Height2
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the height3 of a <c>Slider</c>.
        /// </summary>
        public double Height3
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the radius of a <c>Slider</c>.
        /// </summary>
        public double Radius
        {
            get;
            set;
        }
        /// <summary>
        /// Gets color of a <c>Slider</c>.
        /// </summary>
        public Color SliderColor
        {
            // Fixed colour, alpha 100 of 255, so the slider is drawn partly transparent.
            get { return Color.FromArgb(100, 0, 191, 255); }
        }
        /// <summary>
        /// Gets step postion of a <c>Slider</c>.
        /// </summary>
        public double StepValue
        {
            // Read live from the draw setup, so it follows later changes to the setup; a null
            // setup throws here.
            get { return drawSetup.SliderStepPosition; }
        }

        public double Scale { get; set; }

        #endregion

        #region Events

        private void SubscribeGeometryEvents()
        {
        }
        private void UnsubscribeGeometryEvents()
        {
        }

        private void GeometryChanged(object sender)
        {
            this.NotifyAllChanges();
        }

        /// <summary>
        /// The base handler runs first; only PropertyChangedEventManager events are handled.
        /// </summary>
        protected override bool ReceiveWeakEventTo(Type managerType, object sender, EventArgs e)
        {
            base.ReceiveWeakEventTo(managerType, sender, e);
            if (managerType == typeof(PropertyChangedEventManager))
            {
                GeometryChanged(sender);
                return true;
            }
            return false;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Defaults: three heights of 1.0, radius 0.05 and unit scale.
        /// </summary>
        private void Initialize()
        {
            Height1 = 1.0;
            Height2 = 1.0;
            Height3 = 1.0;
            Radius = 0.05;
            this.Scale = 1;
        }

        #endregion
    }
}
