using GALVENO.WsTypes;
using SyneLin.Common;
using SyneLin.Common.Parameters;
using SyneLin.OpenModel.Geometry3D;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace GALVENO.WsTypes
{
	[WsDataRecord()]
	[DataContract]
	public class AppliedTemplate
	{
		[DataMember]
		public int Id { get; set; }

		[DataMember]
		public Guid TemplateId { get; set; }

		[DataMember]
		public PredictionParameters PredictionParameters { get; set; } = new PredictionParameters();

		[DataMember]
		public List<int> Operations { get; set; } = new List<int>();

		[DataMember]
		public List<int> Parameters { get; set; } = new List<int>();
		
		[DataMember]
		public List<int> ParamModelLinks { get; set; } = new List<int>();

		/// <summary>
		/// Takes Id and TemplateId from the given parameters and keeps the same instance, not a
		/// copy, so later changes to it show up here.
		/// </summary>
		public void AddPredictionParameters(PredictionParameters predictionParameters)
		{
			this.Id = predictionParameters.Id;
			this.TemplateId = predictionParameters.TemplateId;
			this.PredictionParameters = predictionParameters;
		}

		/// <summary>
		/// Copies the identity fields and list contents into an existing instance; the id lists get
		/// fresh copies, so later edits to either side do not reach the other.
		/// </summary>
		public static void Copy(AppliedTemplate from, AppliedTemplate to)
		{
			to.TemplateId = from.TemplateId;
			to.Id = from.Id;

			// PredictionParameters.Copy replaces the target's parameters and mappings with copies
			// of the source's.
			PredictionParameters.Copy(from.PredictionParameters, to.PredictionParameters);
			to.Operations = from.Operations.ToList();
			to.Parameters = from.Parameters.ToList();
			to.ParamModelLinks = from.ParamModelLinks.ToList();
		}
	}

	[DataContract]
	public class MemberLcs
	{
		[DataMember]
		public Vector3D AxisX { get; set; }

		[DataMember]
		public Vector3D AxisY { get; set; }

		[DataMember]
		public Vector3D AxisZ { get; set; }
	}

	/// <summary>
	/// Define mapping of cbfem member to ml member.
	/// </summary>
	[DataContract]
	public class MemberPredictorParameter
	{
		/// <summary>
		/// Gets or sets name of structural prediction model member which is linked with template member.
		/// </summary>
		[DataMember]
		public string MlName { get; set; }

		/// <summary>
		/// Gets or sets member name in the cbfem project which is linked with structural prediction model.
		/// </summary>
		[DataMember]
		public string MemberName { get; set; }

		/// <summary>
		/// Gets or sets member id in the cbfem project which is linked with structural prediction model.
		/// </summary>
		[DataMember]
		public int? MemberId { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether local member coordinate system uses Y as Z or Y to X
		/// </summary>
		[DataMember]
		public bool IsBearing { get; set; }

		/// <summary>
		/// Gets or sets lcs described by user.
		/// </summary>
		[DataMember]
		public MemberLcs Lcs { get; set; }
	}

	[DataContract]
	[WsDataRecord()]
	public class PredictionParameters
	{
		[DataMember]
		public int Id { get; set; }

		[DataMember]
		public Guid TemplateId { get; set; }

		[DataMember]
		public string TemplateHash { get; set; }

		/// <summary>
		/// Gets or sets the AxisX,Y,Z values and IsBearing,MemberName with MemberId of the selected members in the in the cbfem project
		/// </summary>
		[DataMember]
		public List<MemberPredictorParameter> MemberMappings = new List<MemberPredictorParameter>();

		/// <summary>
		/// Gets or sets List of the selected loading components in the cbfem project
		/// </summary>
		[DataMember]
		public string LoadingComponents { get; set; }

		/// <summary>
		/// Gets or sets declared switches using parameters
		/// </summary>
		[DataMember]
		public List<ParameterData> Parameters = new List<ParameterData>();

		/// <summary>
		/// Parameters and MemberMappings replace whatever the target held.
		/// </summary>
		public static void Copy(PredictionParameters from, PredictionParameters to)
		{
			to.Id = from.Id;
			to.TemplateId = from.TemplateId;
			to.TemplateHash = from.TemplateHash;
			to.LoadingComponents = from.LoadingComponents;

			to.Parameters.Clear();
			foreach (var p in from.Parameters)
			{
				// Each parameter is copied into a new ParameterData, so the two lists never share
				// entries.
				var pac = new ParameterData();
				ParameterData.Copy(p, pac);
				to.Parameters.Add(pac);
			}

			// members
			to.MemberMappings.Clear();
			foreach (var m in from.MemberMappings)
			{
				to.MemberMappings.Add(new MemberPredictorParameter
				{
					MemberName = m.MemberName,
					MemberId = m.MemberId,
					MlName = m.MlName,
					IsBearing = m.IsBearing,
					Lcs = m.Lcs == null ? null : new MemberLcs
					{
						AxisX = m.Lcs.AxisX,
						AxisY = m.Lcs.AxisY,
						AxisZ = m.Lcs.AxisZ
					}
				});
			}
		}
	}
}
