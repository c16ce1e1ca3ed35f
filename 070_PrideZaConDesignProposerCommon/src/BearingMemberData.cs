/*
 * Holds the bearing member of a connection typology, which ConTypology yields before the connected
 * members. CdiExtensions turns its inclination, continuity and cross-section form code into a
 * BearingMemberDoc, and ToString gives a one-line text dump.
 */
using PrideZa.ConDesignProposer.Common.Impl;

namespace PrideZa.ConDesignProposer.Common
{
    public class BearingMemberData : IMemberInTypology
	{
        public int OperationId {  get; set; } 
        public int Order {  get; set; } 
		public double Inclination { get; set; }
        public ContinuityType ContinuityType {  get; set; }
        public CssData CssMetaData {  get; set; }
        public ConnectionRigidity Rigidity { get; set; } 
        public int StaticBehaviour { get; set; }

        public override string ToString()
        {
            return $"operation = {OperationId}, order = {Order}, inclination = {Inclination}, continuity type = {ContinuityType}, CSS = {CssMetaData}, rigidity = {Rigidity}";
        }
    }
}
