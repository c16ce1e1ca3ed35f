/*
 * Collects, for one bolt, a list of shear force pairs together with a snapshot of the bolt's local
 * coordinate system, all marked for DataContract serialization. The constructor builds the
 * BoltCoordinateSystem from the given matrix. AddShearForces appends one entry per call, in call
 * order.
 */
using GALVENO.Geometry3D;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Windows.Media.Media3D;

namespace GALVENO.Connections.Data.AutoDesign
{
    [DataContract]
    public class ShearForcesInShearPlanes
    {
        [DataMember]
        public List<InternalShearForces> ShearForces { get; private set; } = new List<InternalShearForces>();

        public ShearForcesInShearPlanes(IMatrix44 boltLCS)
        {
            this.BoltCoordinateSystem = new BoltCoordinateSystem(boltLCS);
        }

        [DataMember]
        public BoltCoordinateSystem BoltCoordinateSystem { get; private set; }

        public void AddShearForces(InternalShearForces shearForces)
        {
            this.ShearForces.Add(shearForces);
        }
    }

    [DataContract]
    public class BoltCoordinateSystem
    {
        public BoltCoordinateSystem(IMatrix44 boltLCS)
        {
            // Origin is rebuilt as a new Point3D from its coordinates. The Geometry3D and Media3D
            // Vector3D types are spelled out in full because both namespaces are imported.
            this.Origin = new System.Windows.Media.Media3D.Point3D(boltLCS.Origin.X, boltLCS.Origin.Y, boltLCS.Origin.Z);
            this.AxisX = new GALVENO.Geometry3D.Vector3D(boltLCS.AxisX);
            this.AxisY = new GALVENO.Geometry3D.Vector3D(boltLCS.AxisY);
            this.AxisZ = new GALVENO.Geometry3D.Vector3D(boltLCS.AxisZ);
        }

        [DataMember]
        public System.Windows.Media.Media3D.Point3D Origin { get; private set; }
        [DataMember]
        public GALVENO.Geometry3D.Vector3D AxisX { get; private set; }
        [DataMember]
        public GALVENO.Geometry3D.Vector3D AxisY { get; private set; }
        [DataMember]
        public GALVENO.Geometry3D.Vector3D AxisZ { get; private set; }
    }

    [DataContract]
    public class InternalShearForces
    {
        /// <summary>
        /// Stores the two given values unchanged; the private setters keep them from being
        /// reassigned from outside.
        /// </summary>
        public InternalShearForces(double qy, double qz)
        {
            this.Qy = qy;
            this.Qz = qz;
        }

        [DataMember]
        public double Qy { get; private set; }
        [DataMember]
        public double Qz { get; private set; }
    }
}
