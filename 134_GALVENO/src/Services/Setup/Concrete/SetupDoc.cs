namespace GALVENO.Services.Setup.Concrete
{
   /// <summary>
   /// defines how imperfections are applied
   /// </summary>
   public enum ImperfectionDirection
   {
      /// <summary>
      /// apply imperfections in both directions
      /// </summary>
      BothDirections,

      /// <summary>
      /// Numbering is implicit, from BothDirections at 0 to FromSetup at 4. Moving a member shifts
      /// every stored or exchanged value after it.
      /// </summary>
      BiggerSlenderner,

      MomentResultant,

      Both,

      FromSetup,

      // other callers' names
      BothDirection = BothDirections,
      BiggerSlenderness = BiggerSlenderner
   }

   /// <summary>
   /// selects the curve that is used to interpolate the data
   /// </summary>
   public enum InterpolationCurve
   {
      /// <summary>
      /// sinusoidal distribution
      /// </summary>
      Sinusoidal,

      /// <summary>
      /// parabolic distribution
      /// </summary>
      Parabolic
   }
}
