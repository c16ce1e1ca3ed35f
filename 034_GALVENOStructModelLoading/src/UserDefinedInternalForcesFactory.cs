/*
 * Builds the user-defined internal force objects, their data, and their one-position and graph
 * items. Each method calls one constructor, passes its arguments through unchanged, and returns a
 * new instance, so no state is kept between calls.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using GALVENO.DataModel;
using SyneLin.BriviDex;

namespace GALVENO.StructModel.Loading;

[BriviDexIgnoreClass]
internal class UserDefinedInternalForcesFactory : ModelItemFactoryBase, IUserDefinedInternalForcesFactory
{
    /// <summary>
    /// The container storage is only handed to the base factory; no method here uses it.
    /// </summary>
    public UserDefinedInternalForcesFactory(IContainerStorage containerStorage) : base(containerStorage) {}

    public IUserDefinedInternalForces CreateUserDefinedInternalForces()
    {
        return new UserDefinedInternalForces();
    }

    public IUserDefinedInternalForcesData CreateUserDefinedInternalForcesData()
    {
        return new UserDefinedInternalForcesData();
    }

    /// <summary>
    /// Geometry members, members, the action and the description go straight to the data
    /// constructor unchanged.
    /// </summary>
    public IUserDefinedInternalForcesData CreateUserDefinedInternalForcesData(
        IEnumerable<IModelItem> geometryMembers, 
        IEnumerable<IModelItem> members, 
        UserDefinedInternalForcesDataAction action,
        string description)
    {
        return new UserDefinedInternalForcesData(geometryMembers, members, action, description);
    }

    public IUserDefinedInternalForcesDataPositionItem CreateUserDefinedInternalForcesDataPositionItem()
    {
        return new UserDefinedInternalForcesDataPositionItem();
    }

    /// <summary>
    /// Two-argument overload; the other overload also passes onWholeElement to a different
    /// constructor.
    /// </summary>
    public IUserDefinedInternalForcesDataOnePositionItem CreateUserDefinedInternalForcesDataOnePositionItem(
        double position, bool relative)
    {
        return new UserDefinedInternalForcesDataOnePositionItem(position, relative);
    }

    public IUserDefinedInternalForcesDataOnePositionItem CreateUserDefinedInternalForcesDataOnePositionItem(
        double position, bool relative, bool onWholeElement)
    {
        return new UserDefinedInternalForcesDataOnePositionItem(position, relative, onWholeElement);
    }

    public IUserDefinedInternalForcesDataGraphItem CreateUserDefinedInternalForcesDataGraphItem()
    {
        return new UserDefinedInternalForcesDataGraphItem();
    }

    /// <summary>
    /// A constant graph item takes a single force value for its whole span from beginPosition to
    /// endPosition.
    /// </summary>
    public IUserDefinedInternalForcesDataOneGraphItem CreateUserDefinedInternalForcesDataOneConstantGraphItem(
        double beginPosition, double endPosition, bool relative, double force)
    {
        return new UserDefinedInternalForcesDataOneConstantGraphItem(beginPosition, endPosition, relative, force);
    }

    /// <summary>
    /// A linear graph item takes separate forces at the begin and end positions.
    /// </summary>
    public IUserDefinedInternalForcesDataOneGraphItem CreateUserDefinedInternalForcesDataOneLinearGraphItem(
        double beginPosition, double endPosition, bool relative, double beginForce, double endForce)
    {
        return  new UserDefinedInternalForcesDataOneLinearGraphItem(beginPosition, endPosition, relative, beginForce, endForce);
    }

    /// <summary>
    /// A parabolic graph item adds a middle force to the begin and end forces, so it carries three
    /// force values.
    /// </summary>
    public IUserDefinedInternalForcesDataOneGraphItem CreateUserDefinedInternalForcesDataOneParabolicGraphItem(
        double beginPosition, double endPosition, bool relative, double beginForce, double endForce, double middleForce)
    {
        return new UserDefinedInternalForcesDataOneParabolicGraphItem(beginPosition, endPosition, relative, beginForce, endForce, middleForce);
    }
}
