/*
 * Data for one connected member, a sibling of BearingMemberData under IMemberInTypology, with an
 * added sector code, LCS rotation and direction relative to the bearing member. CdiExtensions
 * copies its continuity, static behaviour and CssMetaData form code, so CssMetaData must be set
 * there.
 */
using PrideZa.ConDesignProposer.Common.Impl;

namespace PrideZa.ConDesignProposer.Common
{
    public class ConnectedMemberData : IMemberInTypology
	{
        public int OperationId { get; set; }
		public int TypologicalSectorCode { get; set; }
        public int Order { get; set; }
		public double LcsRotatiton { get; set; }
        public ContinuityType ContinuityType { get; set; }
        public CssData CssMetaData { get; set; }
        public ConnectionRigidity Rigidity { get; set; }
		public ConnectionDirection DirRelatedToBearing { get; set; }
        public int StaticBehaviour { get; set; }

		public override string ToString()
		{
			return $"operation = {OperationId}, typological sector code = {TypologicalSectorCode}, order = {Order}, LCS rotation = {LcsRotatiton}, continuity type = {ContinuityType}" +
				$", CSS = {CssMetaData}, rigidity = {Rigidity}, dir to bearing = {DirRelatedToBearing}";
		}
	}
}
