using System;
using System.Collections.Generic;

using GALVENO.Geometry3D;
using GALVENO.DataModel;
using GALVENO.ProjectData;
using GALVENO.Common.UnitConverters;

namespace GALVENO.StructModel.Structure
{
    /// <summary>
    /// Class holds information about notch or insert
    /// </summary>
    public class Notch : ElementBase, INotch
    {
        /// <summary>
        ///  Base path of notch for LTB check
        /// </summary>
        private IPolyLine3D geometry = null;

        /// <summary>
        /// Type of notch
        /// </summary>
        private NotchType notchType;

        /// <summary>
        /// Upper width of notch
        /// </summary>
        private double widthUpper;

        /// <summary>
        /// Lower width of notch
        /// </summary>
        private double widthLower;

        /// <summary>
        /// Height of notch
        /// </summary>
        private double height;

        public Notch() 
        {
            this.geometry = new PolyLine3D();
            this.InitializeDefaultValue();
            this.SubscribeGeometryEvents();
        }

        public Notch(IPolyLine3D geometry)
        {
            this.geometry = geometry;
            this.InitializeDefaultValue();
            this.SubscribeGeometryEvents();
        }

        /// <summary>
        /// Geometry is copied only from a Notch instance, and no default values are set, so any
        /// other INotch source leaves the geometry null.
        /// </summary>
        public Notch(INotch notch)
        {
            if (notch is Notch original)
            {
                // The polyline is copied, so later edits to the source geometry do not reach this
                // notch.
                this.geometry = new PolyLine3D(original.geometry);
                this.SubscribeGeometryEvents();
            }
            this.notchType = notch.NotchType;
            this.widthUpper = notch.WidthUpper;
            this.widthLower = notch.WidthLower;
            this.height = notch.Height;
        }

        /// <summary>
        /// <para>Gets and sets the notch type (single, double insert)</para>
        /// <para> Default is single insert </para>
        /// </summary>
        public NotchType NotchType
        {
            get
            {
                return this.notchType;
            }
            set
            {
                if (this.notchType != value)
                {
                    this.notchType = value;
                    this.OnPropertyChanged(nameof(NotchType));
                }
            }
        }
        /// <summary>
        /// <para>Gets and sets the end upper width of an insert</para>
        /// <para>Unit (m)</para>
        /// </summary>
        [Unit(UnitConverterType.Length)]
        public double WidthUpper
        {
            get
            {
                return this.widthUpper;
            }
            set
            {
                if (this.widthUpper != value)
                {
                    this.widthUpper = value;
                    this.OnPropertyChanged(nameof(WidthUpper));
                }
            }
        }

        /// <summary>
        /// <para>Gets and sets the end lower width of an insert</para>
        /// <para>Unit (m)</para>
        /// </summary>
        [Unit(UnitConverterType.Length)]
        public double WidthLower
        {
            get
            {
                return this.widthLower;
            }
            set
            {
                if (this.widthLower != value)
                {
                    this.widthLower = value;
                    this.OnPropertyChanged(nameof(WidthLower));
                }
            }
        }

        /// <summary>
        /// <para>Gets and sets the height of an insert</para>
        /// <para>Unit (m)</para> 
        /// </summary>
        [Unit(UnitConverterType.Length)]
        public double Height
        {
            get
            {
                return this.height;
            }
            set
            {
                if (this.height != value)
                {
                    this.height = value;
                    this.OnPropertyChanged(nameof(this.Height));
                }
            }
        }

        /// <summary>
        /// Gets and sets base path
        /// </summary>
        [Unit(UnitConverterType.Length)]
        public ElementBase Geometry
        {
            get
            {
                return geometry as ElementBase;
            }
            //geometry must be polyline3D
            set
            {
                // A value that is not a polyline sets the geometry to null, unlike the line
                // restraint, which ignores such a value.
                this.geometry = value as IPolyLine3D;
                this.SubscribeGeometryEvents();
            }
        }

        public List<string> PrepareProperty()
        {
            return new List<string>() { nameof(Id), nameof(NotchType), nameof(WidthUpper), nameof(WidthLower), nameof(Height) };
        }


        public bool Rebuild()
        {
            return true;
        }

        #region private methods

        private void SubscribeGeometryEvents()
        {
            if (this.geometry != null)
            {
                // A listener is added each time the geometry is set, and the old geometry is not
                // detached here.
                GALVENO.DataModel.PropertyChangedEventManager.AddListener(this.geometry, this);
            }
        }

        private void GeometryChanged(object sender)
        {
            this.NotifyAllChanges();
        }

        /// <summary>
        /// A property change on the geometry is passed on as a change of all properties of the
        /// notch.
        /// </summary>
        protected override bool ReceiveWeakEventTo(Type managerType, object sender, EventArgs e)
        {
            base.ReceiveWeakEventTo(managerType, sender, e);
            if (managerType == typeof(PropertyChangedEventManager))
            {
                this.GeometryChanged(sender);
                return true;
            }
            return false;
        }

        private void InitializeDefaultValue()
        {
            // These defaults are in meters, matching the units given on the width and height
            // properties.
            this.notchType = NotchType.Symmetric;
            this.widthUpper = 0.2;
            this.widthLower = 0.3;
            this.height = 0.15;
        }
        #endregion
    }
}
