/*
 * Wraps a point load with an optional local coordinate system, a label and display settings.
 * GetPresenter copies all of these into a NodeLoadPresenter. The constructor turns on 3D arrows,
 * turns off the supported edge, makes all directions active and installs force and bending-moment
 * converters. Every other flag starts false and MaxUnitCheck starts null.
 */
using System;
using GALVENO.Geometry3D;
using GALVENO.DataModel;
using GALVENO.StructModel.Loading;
using System.Windows.Data;
using GALVENO.Common.UnitConverters;
using SyneLin.Connections.Model;

namespace SyneLin.ConnectionPresenter
{
	public class LoadInPointVM : IModelItem
	{
		#region Fields

		ILoadInPoint loadInPoint;
		/// <summary>
		/// May be null; GetCoordinateSystemMatrix then falls back to global axes.
		/// </summary>
		ICoordSystemByVector localCoordinateSystem;

        IValueConverter forceUnitConverter;
        IValueConverter momentUnitConverter;

        string label;
        #endregion


        #region Constructor

        public LoadInPointVM(ILoadInPoint loadInPoint, ICoordSystemByVector localCoordinateSystem, string label)
		{
			this.loadInPoint = loadInPoint;
			this.localCoordinateSystem = localCoordinateSystem;

            Is3DArrows = true;
            SupportedEdge = false;

            StaticBehavior = BeamSegmentEndFlags.AllDirActive;

            forceUnitConverter = new ForceConverter();
            momentUnitConverter = new BendMomentConverter();

            this.label = label;
        }

        #endregion


        #region Public properties

        public ILoadInPoint LoadInPoint
		{
			get {return loadInPoint;}
			set {loadInPoint = value;}
		}

		
		public ICoordSystemByVector LocalCoordinateSystem
		{
			get {return localCoordinateSystem;}
        }
		
		/// <summary>
		/// With a local system, that system builds the matrix at the load's geometry. Without one,
		/// the matrix is built from the load geometry and the global unit vectors X, Y and Z. Both
		/// paths read loadInPoint.Geometry, so the load must be set first.
		/// </summary>
		public IMatrix44 GetCoordinateSystemMatrix()
		{
			IMatrix44 m;
			if(localCoordinateSystem != null)
            {
				m = localCoordinateSystem.GetCoordinateSystemMatrix(loadInPoint.Geometry);                
            }    
            else
            {
				m = new Matrix44(loadInPoint.Geometry,new Vector3D(1,0,0),new Vector3D(0,1,0), new Vector3D(0,0,1));
            }
               
            return m;
		}
        #endregion


        #region IModelItem implementation

        public System.Guid ContainerID
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Taken from the wrapped load, so a null load throws NullReferenceException here.
        /// </summary>
        public int Id
        {
            get { return loadInPoint.Id; }
            set { throw new NotImplementedException(); }
        }

        public string Name
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Fixed at construction; no setter exists.
        /// </summary>
        public string Label => label;

        public bool InvertedPresentation { get; set; }


        public bool Is3DArrows { get; set; }
        public bool SupportedEdge { get; set; }


        public bool OppositeDirection { get; set; }


        public bool DisplayLoadLabel { get; set; }

        public bool IsDisabled { get; set; }

        /// <summary>
        /// Null means no unit-check value; it is passed to the presenter as is.
        /// </summary>
        public double? MaxUnitCheck { get; set; }

		/// <summary>
		/// Preset to ForceConverter and BendMomentConverter by the constructor, and replaceable by
		/// callers.
		/// </summary>
		public IValueConverter ForceUnitConverter { get => forceUnitConverter; set => forceUnitConverter = value; }
		public IValueConverter MomentUnitConverter { get => momentUnitConverter; set => momentUnitConverter = value; }

		/// <summary>
		/// Starts as AllDirActive.
		/// </summary>
		public BeamSegmentEndFlags StaticBehavior { get; set; }

		public void Modify()
		{
			throw new NotImplementedException();
		}

		public void NotifyAllChanges()
		{
			
		}

		public int CompareTo(object obj)
        {
            throw new System.NotImplementedException();
        }

        #endregion
    }
}
