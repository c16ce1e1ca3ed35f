/*
 * View model base for one connector in a fastener grid. It exposes the connector as a model item
 * and supplies collision data: the axis direction, the inner shank length and a circular outline
 * region. Data flows from the grid's first connected plate and the connector's position on it.
 * Subclasses only provide the insertion point. Name falls back to the connector's own name when
 * none has been set.
 */
using System;
using GALVENO.Geometry3D;
using GALVENO.DataModel;
using SyneLin.Connections.Model;
using System.Collections.Generic;
using SyneLin.ConnectionPresenter.Connection.Interfaces;

namespace SyneLin.ConnectionPresenter
{
    public abstract class ConnectorBaseVM : IModelItem, IConnectorBaseVM
    {
        #region Fields

        IFastenerGrid grid;
        IConnector connector;
        private string name;

        #endregion


        #region Constructor

        protected ConnectorBaseVM(IFastenerGrid grid, IConnector connector)
        {
            this.grid = grid;
            this.connector = connector;
        }

        #endregion


        #region Public properties

        public IFastenerGrid Grid { get => grid; private set => grid = value; }

        public IConnector Connector { get => connector; private set => connector = value; }


        /// <summary>
        /// Builds a 14-point polygon of the connector's radius around its position on the first
        /// connected plate. The centre keeps its in-plane plate-local X and Y, and its local Z is
        /// replaced by offsetInZ.
        /// </summary>
        IRegion3D CreateRegion3D(IConnector connector)
        {
            IPlate plate = Grid.ConnectedParts[0].Plate;

            System.Windows.Media.Media3D.Point3D pCenter = plate.GetConnectorPosInGCS(PlatePlaneType.ContactPlane, connector);

            double r = 0.5 * connector.Properties.Diameter;//radius of the connector 

            // Worked example: thickness 0.02 and connector length 0.06 give 0.01 + 0.01 - 0.03 =
            // -0.01 in plate-local Z.
            double offsetInZ =  0.5 * plate.Thickness + 0.01 - 0.5 * connector.Length;
            
            IRegion3D surface = new Region3D();
           
            //Create outline of the connector
            double numberOfpartsCircle = 14;
            // 2π / 14 ≈ 0.449 rad between neighbouring outline points.
            double angleRotate = Math.PI * 2 / numberOfpartsCircle;
           
            // A matrix built from the plate LCS, with its origin then moved onto the connector
            // centre at the computed local Z.
            Matrix44 cntcCenterPlateLcsWplateOrigin = new Matrix44(plate.LCS as Matrix44);
            IPoint3D pCenterLcs = plate.LCS.TransformToLCS(new Point3D(pCenter.X, pCenter.Y, pCenter.Z));
            cntcCenterPlateLcsWplateOrigin.Origin = plate.LCS.TransformToGCS(new Point3D(pCenterLcs.X, pCenterLcs.Y, offsetInZ));
            

            IList<IPoint3D> boolsOutline = new List<IPoint3D>();
            IPoint3D p = new Point3D(0, r, 0);
            // Each step maps the same local point (0, r, 0) to global coordinates and then rotates
            // the matrix about its own Z axis, so the points walk round the circle.
            for (int i = 0; i < numberOfpartsCircle; i++)
            {                
                IPoint3D pt = cntcCenterPlateLcsWplateOrigin.TransformToGCS(p);

                boolsOutline.Add(pt);
                cntcCenterPlateLcsWplateOrigin.Rotate(angleRotate, cntcCenterPlateLcsWplateOrigin.AxisZ);
            }

            IPolyLine3D outlines = surface.Outline;
            // Joins consecutive points: 14 points give 13 segments. The last point is not linked
            // to the first before Close is called.
            for (int i = 0; i < boolsOutline.Count - 1; i++)
            {
                ISegment3D segment = new LineSegment3D(boolsOutline[i], boolsOutline[i + 1]);
                outlines.Add(segment);
            }
            
            outlines.Close();

            return surface;
        }

        #endregion


        #region ICollisionData3D implementation

        /// <summary>
        /// Inner length of shank
        /// </summary>
        public double InnerLengthOfShank
        {
            get
            {
                return Grid.InnerLengthOfShank;
            }
        }

        /// <summary>
        /// The collision Z axis is the grid's connector direction.
        /// </summary>
        public Vector3D GetZAxisDirection()
        {
            return Grid.ConnectorDirection.ToIndoVector3D();
        }        

        /// <summary>
        /// The region is rebuilt on every call; nothing is cached.
        /// </summary>
        public IRegion3D GetRegion()
        {
            return CreateRegion3D(Connector);
        }        

        #endregion


        #region IModelItem implementation

        public abstract IPoint3D GetInsertionPoint();        

        public System.Guid ContainerID
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// The id comes from the connector's UniqueId.
        /// </summary>
        public int Id
        {
            get { return Connector.UniqueId; }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// An explicitly set, non-empty name wins. A null or empty name falls back to
        /// connector.Name.
        /// </summary>
        public string Name
        {
            get
            {
                if (!string.IsNullOrEmpty(name))
                    return name;
                else
                    return connector.Name;
            }
            set
            {
                name = value;
            }
        }

        public void Modify()
        {
            throw new NotImplementedException();
        }

        public void NotifyAllChanges()
        {
            
        }

        public int CompareTo(object obj)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
