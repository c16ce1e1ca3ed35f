namespace GALVENO.Services.Concrete.ServicePoint
{
    using System.Collections.Generic;

    using GALVENO.Concrete.SingleCheckProject.Protocol;
    using GALVENO.StructModel.Loading;
    using GALVENO.StructModel.Structure;
    using GALVENO.Services.Concrete.ReinforcedSection;
    using GALVENO.Services.Setup;
    using System.Windows;

    /// <summary>
    /// Represent an joint attribute for section extreme objects.
    /// </summary>
    public interface ISectionJointAttribute
    {
        /// <summary>
        /// Gets the joint stages.
        /// </summary>
        IEnumerable<ISectionJointStage> JointStages { get; }

        /// <summary>
        /// Gets the joint stage.
        /// </summary>
        /// <param name="time">The time.</param>
        /// <returns>The joint stage.</returns>
        ISectionJointStage JointStage(double time);

        /// <summary>
        /// Adds the joint stage.
        /// </summary>
        /// <param name="time">The time.</param>
        /// <param name="sectionLeft">The left section.</param>
        /// <param name="sectionRight">The right section.</param>
        /// <param name="distance">The distance.</param>
        /// <returns>The joint stage.</returns>
        ISectionJointStage AddJointStage(double time, ISingleCheckSection sectionLeft, ISingleCheckSection sectionRight, double distance);

        /// <summary>
        /// Removes the joint stage.
        /// </summary>
        /// <param name="time">The time.</param>
        /// <returns>The joint stage.</returns>
        ISectionJointStage RemoveJointStage(double time);
    }
}
