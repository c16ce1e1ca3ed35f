#region Using

using System;
using System.Collections.Generic;
using GALVENO.Common;
using GALVENO.Services.Concrete;
using GALVENO.Services.Concrete.AnchorageLengths;
using GALVENO.Services.Concrete.ServicePoint;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.NonConformity;
using GALVENO.Services.Prestress;
using System.Resources;
using GALVENO.Geometry2D;

#endregion

namespace GALVENO.Analysis
{
    /// <summary>
    /// Service input for SectionCheck service
    /// </summary>
    public interface ILoadsInSection : System.ICloneable
    {
        /// <summary>
        /// Add load to the group of load
        /// </summary>
        /// <param name="load">Load which will be added</param>
        /// <param name="combiType">Combination where load should appear</param>
        /// <param name="loadType">Type of load</param>
        /// <param name="loadTime">Time of action</param>
        void AddLoad(object load, CombinationType combiType, LoadType loadType, double loadTime, double? angle = null);

        /// <summary>
        /// Add load to component
        /// </summary>
        /// <param name="component">Component inside which was load add</param>
        /// <param name="load">Load which will be added</param>
        /// <param name="combiType">Type of combination where load will appear (SLS, ULS ...)</param>
        /// <param name="loadType">Load case group</param>
        void AddLoadToComponent(object component, object load, CombinationType combiType, LoadType loadType, double time = 2419200);

        /// <summary>
        /// Get internal force for group which are in combination type and component.
        /// <para>When you want to get internal forces for the initial state for post-tensioned tendons in concrete, use LoadType.Extra for that.</para>
        /// </summary>
        /// <param name="combiType">Combination where you want to find loads</param>
        /// <param name="loadType">Type of load cases</param>
        /// <returns>
        /// The sum of forces corresponding to group
        /// Returns NULL if there is no such force with given arguments
        /// </returns>
        InternalForce GetInternalForces(CombinationType combiType, LoadType loadType, double loadTimeIsEqualOrBiggerThan = 2419200);

        /// <summary>
        /// Get internal force for group which are in combination type and component.
        /// </summary>
        /// <param name="component">Component for which you want get internal forces</param>
        /// <param name="combiType">Combination where you want to find loads</param>
        /// <param name="loadType">Type of load cases</param>
        /// <returns>
        /// The sum of forces corresponding to group
        /// Returns NULL if there is no such force with given arguments
        /// </returns>
        /// <param name="time"></param>
        InternalForce GetInternalForcesInComponent(object component, CombinationType combiType, LoadType loadType, double time = 2419200);

        /// <summary>
        /// Get internal forces for group which are in combination type and component
        /// </summary>
        /// <param name="idComponent">Id of component for which you want get internal forces</param>
        /// <param name="combiType">Combination where you want to find loads</param>
        /// <param name="loadType">Type of load cases</param>
        /// <returns>
        /// The sum of forces corresponding to group
        /// Returns NULL if there is no such force with given arguments
        /// </returns>
        InternalForce GetInternalForcesInComponentAccordingToId(int idComponent, CombinationType combiType, LoadType loadType, double time = 2419200);

        /// <summary>
        /// Unlike the force getters, this takes no time argument. The time comes back through
        /// installationTime, which every implementation must assign on every path because it is an
        /// out parameter, even when it finds no losses.
        /// </summary>
        IShortTermLosses GetShortTermLosses(object component, CombinationType combiType, out double installationTime);
        /// <summary>
        /// This is the id-based twin of GetShortTermLosses, in the same way as the other
        /// AccordingToId members. Keep the two in step so that a component and its id give the same
        /// losses and installation time.
        /// </summary>
        IShortTermLosses GetShortTermLossesAccordingToId(int idComponent, CombinationType combiType, out double installationTime);
        /// <summary>
        /// Long-term losses return no installation time. A caller that needs the time has to get it
        /// from GetShortTermLosses for the same component and combination.
        /// </summary>
        ILongTermLosses GetLongTermLosses(object component, CombinationType combiType);

        /// <summary>
        /// Gets data for anchorage zone.
        /// </summary>
        /// <param name="component">The component.</param>
        /// <param name="time">The time.</param>
        /// <returns></returns>
        IInputLoadAnchorageZone GetAnchorageZoneData(object component, double time = 2419200);

        /// <summary>
        /// Get internal forces for group which are in combination type and component
        /// </summary>
        /// <param name="component">Component for which you want get internal forces</param>
        /// <param name="combiType">Combination where you want to find loads</param>
        /// <param name="loadType">Type of load cases</param>
        /// <returns>
        /// The sum of forces corresponding to group
        /// Returns NULL if there is no such force with given arguments
        /// </returns>
        InternalStress GetInternalStressInComponent(object component, CombinationType combiType, LoadType loadType, double time = 2419200);

        /// <summary>
        /// Get internal forces for group which are in combination type and component
        /// </summary>
        /// <param name="idComponent">Id of component for which you want get internal forces</param>
        /// <param name="combiType">Combination where you want to find loads</param>
        /// <param name="loadType">Type of load cases</param>
        /// <returns>
        /// The sum of forces corresponding to group
        /// Returns NULL if there is no such force with given arguments
        /// </returns>
        InternalStress GetInternalStressInComponentAccordingToId(int idComponent, CombinationType combiType, LoadType loadType, double time = 2419200);

        /// <summary>
        /// Get plane deformation for component
        /// </summary>
        /// <param name="component">Component for which you want get deformation</param>
        /// <param name="combiType">Combination where you want to find loads</param>
        /// <param name="loadType">Type of load cases</param>
        /// <returns>
        /// Plane deformation
        /// </returns>
        PlaneDeformation GetPlaneDeformationInComponent(object component, CombinationType combiType, LoadType loadType, double time = 2419200);

        /// <summary>
        /// Get plane deformation for component
        /// </summary>
        /// <param name="idComponent">Id of component for which you want get deformation</param>
        /// <param name="combiType">Combination where you want to find loads</param>
        /// <param name="loadType">Type of load cases</param>
        /// <returns>
        /// Plane deformation
        /// </returns>
        PlaneDeformation GetPlaneDeformationInComponentAccordingToId(int idComponent, CombinationType combiType, LoadType loadType, double time = 2419200);

        /// <summary>
        /// Gets the time axis.
        /// </summary>
        /// <returns></returns>
        ISet<ITimePoint> GetTimeAxis(double chekTime = 3153600000);

        /// <summary>
        /// Gets permanent load in time.
        /// </summary>
        /// <param name="combinationType">Type of the combination.</param>
        /// <param name="time">The time.</param>
        /// <param name="prestressCoeffcient">Prestress loads will be multiply by this coefficient. For ULS shoud be 1</param>
        /// <returns></returns>
        InternalForce PermanentLoadInTime(CombinationType combinationType, double time, double prestressCoeffcient = 1);

        /// <summary>
        /// Gets permanent load in time.
        /// </summary>
        /// <param name="combinationType">Type of the combination.</param>
        /// <param name="time">The time.</param>
        /// <returns></returns>
        InternalForce PermanentLoadsInTime(CombinationType combinationType, double time);

        /// <summary>
        /// Select loads of loadType in time
        /// </summary>
        /// <param name="combinationType"></param>
        /// <param name="loadType"></param>
        /// <param name="time"></param>
        /// <returns></returns>
        InternalForce LoadsInTime(CombinationType combinationType, LoadType loadType, double time);

        /// <summary>
        /// Returns loads for tendons in time.
        /// </summary>
        /// <param name="components"></param>
        /// <param name="combinationType"></param>
        /// <param name="time"></param>
        /// <returns></returns>
        InternalForce LoadsInTendonsInTime(IEnumerable<ISectCompModel> components, CombinationType combinationType, double time);
        
        /// <summary>
        /// Gets permanent load in time.
        /// </summary>
        /// <param name="combinationType">Type of the combination.</param>
        /// <param name="t0">The t0.</param>
        /// <param name="t1">The t1.</param>
        /// <returns></returns>
        InternalForce PermanentLoadsInTimeInterval(CombinationType combinationType, double t0, double t1);      

        /// <summary>
        /// Get all nonconformity for loads in section
        /// </summary>
        /// <returns></returns>
        List<INonConformityIssue> GetNonconformity();

        /// <summary>
        /// Check if any set load on section then returns true else false. 
        /// </summary>
        /// <returns></returns>
        bool AnyAnchorageZoneData();

    }
    /// <summary>
    /// This selects where the checked direction comes from. MainStressDir takes it from the
    /// computed principal stress. UserDir uses the direction given at construction. It is declared
    /// here beside ILoadsInSection and not inside it, so other code can name it without the
    /// interface.
    /// </summary>
    public enum TypeCheckDirection
    {
        /// <summary>
        /// Principal stress direction - Get from stress in FE2
        /// </summary>
        MainStressDir,
        /// <summary>
        /// User direction - Is get from constructor
        /// </summary>
        UserDir
    }
}
