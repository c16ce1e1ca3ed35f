/*
 * Wraps a MemberTransversalStiffenerData record so the stiffener's settings can be read and
 * written as the IMemberTransversalStiffenerParam and IStiffenerParam interfaces. Most properties
 * pass straight through to the matching member of Data, so the wrapper keeps no copy of them.
 * Member, ReferenceMember and ReferenceEntity are the exceptions: each is produced by
 * EvaluateValue from its stored Data value on first read and then cached in a private field. Weld
 * is a wrapper built once in the constructor, before Init runs.
 */
using SyneLin.Connections.Data;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Model;
using SyneLin.Connections.Wrapper;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;

namespace SyneLin.Connections.Wrapper
{
	public class MemberTransversalStiffenerWrp : ConnectionParamWrapper<MemberTransversalStiffenerData>, IMemberTransversalStiffenerParam, IStiffenerParam
	{
        /// <summary>
        /// Holds Member's result once EvaluateValue has returned a non-null value; no setter clears
        /// it, so later changes to Data.Member are not picked up.
        /// </summary>
        private IConnectedBeam member;

		public IConnectedBeam Member
		{
			get
			{
                // A null result is not cached, so each read calls EvaluateValue again until it
                // returns a non-null beam.
                if (member == null)
                    member = EvaluateValue<IConnectedBeam>(Data.Member);
				return member;
			}
		}

        public AddedMemberPartCode RemainingPart
        {
            get => Data.RemainingPart;
            set => Data.RemainingPart = value;
        }

        /// <summary>
        /// Cache for ReferenceMember, filled on first read from Data.ReferenceMember and never
        /// reset afterwards.
        /// </summary>
        private IConnectedBeam referenceMember;
        public IConnectedBeam ReferenceMember 
        {
            get
            {
                // Same lazy pattern as Member: a null result leaves the field null, so the next
                // read evaluates again.
                if (referenceMember == null)
                    referenceMember = EvaluateValue<IConnectedBeam>(Data.ReferenceMember);
                return referenceMember;
            }
        }

        public PlateSideCode ReferenceBoundingBoxSide 
        { 
            get => Data.ReferenceBoundingBoxSide;
            set => Data.ReferenceBoundingBoxSide = value;
        }

        public PositionCode Location
        {
            get => Data.Location;
            set => Data.Location = value;
        }

        public double PosOnMember
        {
            get => Data.PosOnMember;
            set => Data.PosOnMember = value;
        }

        public double Rotation
        {
            get => Data.Rotation;
            set => Data.Rotation = value;
        }

        public double StiffenerWidth
        {
            get => Data.StiffenerWidth;
            set => Data.StiffenerWidth = value;
        }

        public bool ChamferCorners
        {
            get => Data.ChamferCorners;
            set => Data.ChamferCorners = value;
        }

        public double ChamferSize
        {
            get => Data.ChamferSize;
            set => Data.ChamferSize = value;
        }

        public int NumberOfStiffeners
        {
            get => Data.NumberOfStiffeners;
            set => Data.NumberOfStiffeners = value;	
        }

        public double Delta
        {
            get => Data.Delta;
            set => Data.Delta = value;
        }

        public double Gap
        {
            get => Data.Gap;
            set => Data.Gap = value;
        }

        public double OffsetTop
        {
            get => Data.OffsetTop;
            set => Data.OffsetTop = value;
        }

        public double OffsetBottom
        {
            get => Data.OffsetBottom;
            set => Data.OffsetBottom = value;
        }

        /// <summary>
        /// Assigned only in the constructor; it stays null when Data.Weld was null at construction,
        /// and Weld has no setter.
        /// </summary>
        private IWeldDataParam weld;
        public IWeldDataParam Weld
        {
            get => weld;
        }

        public PlateShapeCode TubeStiffShape 
        { 
            get => Data.TubeStiffShape;
            set => Data.TubeStiffShape = value; 
        }
        public double TubeCircStiffDiam 
        { 
            get => Data.TubeCircStiffDiam;
            set => Data.TubeCircStiffDiam = value; 
        }
        public double TubeRectStiffWidth
        { 
            get => Data.TubeRectStiffWidth;
            set => Data.TubeRectStiffWidth = value; 
        }
        public double TubeRectStiffHeight 
        { 
            get => Data.TubeRectStiffHeight;
            set => Data.TubeRectStiffHeight = value; 
        }
        public double TubeRectStiffRotation 
        { 
            get => Data.TubeRectStiffRotation;
            set => Data.TubeRectStiffRotation = value; 
        }

        public bool IsCapPlate
        {
            get => Data.IsCapPlate;
            set => Data.IsCapPlate = value;
        }

        public NumberGroups CapPlateOffset
        {
            get => Data.CapPlateOffset;
            set => Data.CapPlateOffset = value;
        }

        /// <summary>
        /// Cache for ReferenceEntity, which is evaluated as IConnectionPart rather than
        /// IConnectedBeam, so the reference need not be a member.
        /// </summary>
        private IConnectionPart referenceEntity = null;
        public IConnectionPart ReferenceEntity
        {
            get
            {
                // Same lazy pattern: evaluated from Data.ReferenceEntity only while the cache is
                // still null.
                if (referenceEntity == null)
                    referenceEntity = EvaluateValue<IConnectionPart>(Data.ReferenceEntity);
                return referenceEntity;
            }
		}     
		
        public double Thickness
        {
            get => Data.Thickness;
            set => Data.Thickness = value;
        }

        public string PlateMaterialName
        {
            get => Data.PlateMaterialName;
            set => Data.PlateMaterialName = value;
        }

        /// <summary>
        /// The setter stores the given list reference in Data, so later edits to that list through
        /// either reference show up in both.
        /// </summary>
        public IList<PlateEditorData> ShapeData
        {
            get => Data.ShapeData;
            set => Data.ShapeData = value;
        }

        public int OperationId
        {
            get => Data.OperationId;
            set => Data.OperationId = value;
        }

        public string Name
        {
            get => Data.Name;
            set => Data.Name = value;
        }

        public bool IsActive
        {
            get => Data.IsActive;
            set => Data.IsActive = value;
        }

		// Constructors
        public MemberTransversalStiffenerWrp(IConnectionScriptEngine engine, MemberTransversalStiffenerData data)
        : base(engine, data)
        {
            // The weld wrapper is created only when the record has weld data; with no weld data,
            // the Weld property returns null.
            var weldData = Data.Weld;
            if (weldData != null)
            {
                weld = new WeldDataWrp(engine, weldData);
            }
			
            // Init runs last, after the base constructor and after weld is assigned, so Weld is
            // already set when Init runs.
            Init();            
        }
	}
}
