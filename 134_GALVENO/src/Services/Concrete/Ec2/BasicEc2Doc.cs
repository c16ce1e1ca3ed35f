using System.Runtime.InteropServices;


namespace GALVENO.Services.Concrete.Ec2
{
   /// <summary>
   /// defines effect considered type when method 5.8.3.2 is selected
   /// </summary>
   [ComVisible(true)]
   public enum EffectConsideredType
   {
      /// <summary>
      /// Values are implicit and start at 0, and this enum is exposed over COM, so clients may hold
      /// these integers. Add new members at the end rather than reordering or inserting them.
      /// </summary>
      IsolatedMember,
      BracingSystem,
   }

   /// <summary>
   /// floor type for ec2 find ratio calculation
   /// </summary>
   [ComVisible(true)]
   public enum FrFloorType
   {
      /// <summary>
      /// Middle is 0 and Highest is 1. COM callers pass these numbers, so the order must stay.
      /// </summary>
      Middle,
      Highest
   }

   /// <summary>
   /// NominalStiffness is 0, so an unset field of this type defaults to it.
   /// </summary>
   [ComVisible(true)]
   public enum SecondOrderEffectMethodEc2
   {
      NominalStiffness,
      NominalCurvature,

      // other callers' names
      NominalStiffnessMethod = NominalStiffness,
      NominalCurvatureMethod = NominalCurvature
   }

   /// <summary>
   /// value type for 5.8.8.2 user defined case
   /// </summary>
   [ComVisible(true)]
   public enum ValueTypec
   {
      /// <summary>
      /// user defined value for curvature
      /// </summary>
      UserDefined,

      /// <summary>
      /// constant curvature distribution
      /// </summary>
      ConstantCurvatureDistribution,

      /// <summary>
      /// sinusoidal curvature distribution
      /// </summary>
      SinusoidalCurvatureDistribution,

      // other callers' names
      user_defined = UserDefined,
      ConstantMomentDistribution = ConstantCurvatureDistribution,
      constant_distribution_moment = ConstantCurvatureDistribution,
      ParabolicMomentDistribution = SinusoidalCurvatureDistribution,
      parabolic_distribution_moment = SinusoidalCurvatureDistribution
   }


   /// <summary>
   /// Member order fixes the COM integers, from UserDefined at 0 to TriangularDistributionMoment at
   /// 3.
   /// </summary>
   [ComVisible(true)]
   public enum ValueTypec0
   {
      /// <summary>
      /// user defined value
      /// </summary>
      UserDefined,

      /// <summary>
      /// constant distribution moment
      /// </summary>
      ConstantDistributionMoment,

      /// <summary>
      /// parabolic distribution moment
      /// </summary>
      ParabolicDistributionMoment,

      /// <summary>
      /// triangular distribution moment
      /// </summary>
      TriangularDistributionMoment,

      // other callers' names
      user_defined = UserDefined,
      constant_distribution_moment = ConstantDistributionMoment,
      parabolic_distribution_moment = ParabolicDistributionMoment,
      triangular_distribution_moment = TriangularDistributionMoment
   }
}
