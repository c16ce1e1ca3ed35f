/*
 * Maps shape types to Guids and back through the ShapeIdsLookup tables. It also reads the static
 * members each shape type is expected to declare: Default, TypeName and MaterialSlots. Lookups
 * throw ArgumentException for unregistered types or ids. The reflection helpers throw when a
 * member is missing or has the wrong type.
 */
using System;
using System.Reflection;
using PrideZa.UserMprl.CssData;

namespace PrideZa.UserMprl.CssData;

public static class ShapeId
{
    public static Guid GetId<T>() where T : ICssShape
    {
        return GetId(typeof(T));
    }

    public static Guid GetId(Type type)
    {
        // This check runs before the lookup, so a non-shape type reports that instead of being
        // reported as unregistered.
        if (!typeof(ICssShape).IsAssignableFrom(type))
        {
            throw new ArgumentException("The type must derive from ICssShape");
        }
        if (!ShapeIdsLookup.Type2Guid.TryGetValue(type, out var uuid))
        {
            throw new ArgumentException($"The type is not registered");
        }

        return uuid;
    }

    public static Guid GetId(this ICssShape shape)
    {
        return GetId(shape.GetType());
    }

    public static Type GetType(Guid id)
    {
        if (!ShapeIdsLookup.Guid2Type.TryGetValue(id, out var type))
        {
            throw new ArgumentException($"The id {id} is not registered");
        }
        return type;
    }

    public static ICssShape CreateDefault(Guid id)
    {
        var type = ShapeId.GetType(id);
        // Reads the static field Default; a missing field makes InvokeMember throw
        // MissingFieldException, and a null or non-shape value throws ArgumentException.
        var field = type.InvokeMember("Default", BindingFlags.Static | BindingFlags.Public | BindingFlags.GetField,
                                                 null,
                                                 null,
                                                 null);
        return field as ICssShape ?? throw new ArgumentException($"The type {type} does not have a public static field named 'Default'");
    }

    public static string GetTitle(this ICssShape shape)
    {
        var field = shape.GetType().GetField("TypeName", BindingFlags.Static | BindingFlags.Public);
        // TypeName is static, so the instance passed here is ignored.
        var value = field?.GetValue(shape);
        if (value is not string result)
        {
            throw new InvalidOperationException("TypeName field not found in shape type.");
        }
        return result;
    }

    public static MaterialSlotType[] GetMaterialSlots(Type type)
    {
        var field = type.GetField("MaterialSlots", BindingFlags.Static | BindingFlags.Public);
        var value = field?.GetValue(null);
        if (value is not MaterialSlotType[] result)
        {
            throw new InvalidOperationException("MaterialSlots field not found in shape type.");
        }
        return result;
    }

    public static Guid? GetSubShapeId(Type type)
    {
        
        // A type with a Subshape property, such as ShapeComposed<T>, yields the id of T, which
        // must itself be registered.
        var field = type.GetProperty("Subshape");
        if (field != null)
        {
            return GetId(field.PropertyType);
        }
        return null;
    }
}
