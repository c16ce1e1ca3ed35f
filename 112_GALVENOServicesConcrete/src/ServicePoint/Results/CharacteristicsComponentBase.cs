using System;

using GALVENO.Geometry2D;
using GALVENO.Concrete.Results;

namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    /// <summary>
    /// Represents a base for characteristics of component for verification checks
    /// </summary>
    [Serializable]
    public abstract class CharacteristicsComponentBase : ICharacteristicsComponentBase
    {
        /// <summary>
        /// Both values are stored as given, with no null or range check on chars or id.
        /// </summary>
        protected CharacteristicsComponentBase(ISectModelCalcChar chars, int id)
        {
            Chars = chars;
            Id = id;
        }

        /// <summary>
        /// Gets id of component
        /// </summary>
        public int Id { get; internal set; }

        /// <summary>
        /// Gets characteristics of the section
        /// </summary>
        public ISectModelCalcChar Chars { get; internal set; }
    }


    /// <summary>
    /// Represents characteristics of component for verification checks
    /// </summary>
    [Serializable]
    public class CharacteristicsBarComponent : CharacteristicsComponentBase, ICharacteristicsBarComponent
    {
        /// <summary>
        /// Adds nothing to the base and exists to carry the bar component interface.
        /// </summary>
        public CharacteristicsBarComponent(ISectModelCalcChar chars, int id) : base(chars, id)
        {
        }
    }
}
