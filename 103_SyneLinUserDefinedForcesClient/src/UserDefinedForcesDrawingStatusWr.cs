/*
 * Exposes the global drawing settings for user forces as typed properties: scene type, scale,
 * extreme-result mode, selection type, member forces and a record ID. Each property reads and
 * writes through the base class's GetProperty and SetProperty under a string key that equals the
 * property's own name.
 */
using SyneLin.Common;
using SyneLin.UserDefinedForces.Client.Data;

namespace SyneLin.UserDefinedForces.Client
{
    public class UserDefinedForcesDrawingStatusWr : UrClientComplex<UserDefinedForcesDrawingStatus>
    {
        public UserDefinedForcesDrawingStatusWr()
            : base(UrClientType.Global)
        {
        }

        public Type2DScene3DSceneUserForces Type2DScene3DSceneUserForces
        {
            // The key string has to stay equal to the key used elsewhere for this setting.
            // Renaming the property does not change it.
            get { return GetProperty<Type2DScene3DSceneUserForces>("Type2DScene3DSceneUserForces"); }
            set { SetProperty<Type2DScene3DSceneUserForces>("Type2DScene3DSceneUserForces", value); }
        }

        public double ScaleUserForces
        {
            get { return GetProperty<double>("ScaleUserForces"); }
            set { SetProperty<double>("ScaleUserForces", value); }
        }

        public ResultsExtremeUserForces ResultsExtremeUserForces
        {
            get { return GetProperty<ResultsExtremeUserForces>("ResultsExtremeUserForces"); }
            set { SetProperty<ResultsExtremeUserForces>("ResultsExtremeUserForces", value); }
        }

        public TypeSelectionUserForces TypeSelectionUserForces
        {
            get { return GetProperty<TypeSelectionUserForces>("TypeSelectionUserForces"); }
            set { SetProperty<TypeSelectionUserForces>("TypeSelectionUserForces", value); }
        }

		public Member1DUserForcesForces Member1DUserForcesForces
		{
			get { return GetProperty<Member1DUserForcesForces>("Member1DUserForcesForces"); }
			set { SetProperty<Member1DUserForcesForces>("Member1DUserForcesForces", value); }
		}

		public int ActualUdfID
        {
            get { return GetProperty<int>("ActualUdfID"); }
            set { SetProperty<int>("ActualUdfID", value); }
        }
    }

}
