/*
 * Holds steel-member settings: a connection type, a connector spacing, and four points on the
 * member's line that bound a connectors field and a check field. An instance is built either from
 * a member, whose geometry seeds the four points, or from another ISteelMemberData, whose values
 * and points are carried over into new PointOnLine objects. GetShallowCopy gives a memberwise copy
 * in which the four points are swapped for their own shallow copies.
 */
using GALVENO.DataModel;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{	
	public class SteelMemberData : ElementBase, ISteelMemberData
	{


        private ComponentConnectionType componentConnection;
        /// <summary>
        /// The four points stay null until a constructor gets non-null input; the property setters
        /// accept any IPointOnLine.
        /// </summary>
        private IPointOnLine connectorsFieldStart;
        private IPointOnLine connectorsFieldEnd;
        private IPointOnLine checkFieldBegin;
        private IPointOnLine checkFieldEnd;

		/// <summary>
		/// This default stays when the object is built from a member; the copy constructor
		/// overwrites it with the source value.
		/// </summary>
		private double connectorSpacing = 0.2;



        public SteelMemberData(IMember1D member)
        {
            // With a null member all four points stay null.
            if (member != null)
            {
                // Start and begin are built with identical arguments. Each end point differs from
                // them only in the last flag, so the two pairs start out the same.
                this.connectorsFieldStart = new PointOnLine(member.Geometry, 0.0, true, true);
                this.connectorsFieldEnd = new PointOnLine(member.Geometry, 0.0, true, false);
                this.checkFieldBegin = new PointOnLine(member.Geometry, 0.0, true, true);
                this.checkFieldEnd = new PointOnLine(member.Geometry, 0.0, true, false);
            }
        }

		public SteelMemberData(ISteelMemberData steelMemberData)
		{
			// A null source leaves the connection type at its default and the spacing at 0.2, with
			// all points null.
			if(steelMemberData != null)
			{
				this.componentConnection = steelMemberData.ComponentConnection;
				this.connectorSpacing = steelMemberData.ConnectorSpacing;
				this.connectorsFieldStart = new PointOnLine(steelMemberData.ConnectorsFieldStart);
				this.connectorsFieldEnd = new PointOnLine(steelMemberData.ConnectorsFieldEnd);
				this.checkFieldBegin = new PointOnLine(steelMemberData.CheckFieldBegin);
				this.checkFieldEnd = new PointOnLine(steelMemberData.CheckFieldEnd);
			}
		}


		public ComponentConnectionType ComponentConnection
		{
			get { return this.componentConnection; }
			set { this.componentConnection = value; }
		}

		public double ConnectorSpacing
		{
			get { return this.connectorSpacing; }
			set { this.connectorSpacing = value; }
		}

        public IPointOnLine ConnectorsFieldStart
        {
            get { return this.connectorsFieldStart; }
            set { this.connectorsFieldStart = value; }
        }

        public IPointOnLine ConnectorsFieldEnd
        {
            get { return this.connectorsFieldEnd; }
            set { this.connectorsFieldEnd = value; }
        }

        public IPointOnLine CheckFieldBegin
        {
            get { return this.checkFieldBegin; }
            set { this.checkFieldBegin = value; }
        }

        public IPointOnLine CheckFieldEnd
        {
            get { return this.checkFieldEnd; }
            set { this.checkFieldEnd = value; }
        }

        #region ICopyable Members

        public override object GetShallowCopy()
        {
            // MemberwiseClone alone would leave the copy sharing the four point objects with this
            // instance. Each one is then replaced by the result of its own GetShallowCopy, cast
            // with as to PointOnLine.
            SteelMemberData copy = (SteelMemberData)this.MemberwiseClone();
            copy.CheckFieldBegin = ((ICopyable)checkFieldBegin).GetShallowCopy() as PointOnLine;
            copy.CheckFieldEnd = ((ICopyable)checkFieldEnd).GetShallowCopy() as PointOnLine;
            copy.ConnectorsFieldEnd = ((ICopyable)connectorsFieldEnd).GetShallowCopy() as PointOnLine;
            copy.ConnectorsFieldStart = ((ICopyable)connectorsFieldStart).GetShallowCopy() as PointOnLine;
            return copy;
        }

        #endregion
    }
}
