using PrideZa.UserMprl.CssData;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json;
using System;

namespace PrideZa.UserMprl.Infrastructure.Entities;

/// <summary>
/// Database cross-section shape representation
/// </summary>
[ComplexType]
public class Shape
{
	/// <summary>
	/// Id of ICssShape type. (default for persistentce ordering matters here)
	/// </summary>
	public Guid TypeId { get; set; }

	/// <summary>
	/// Data as json string to deserialize based on ShapeType.
	/// </summary>
	public required string Data { get; set; }

	/// <summary>
	/// default ctor
	/// </summary>
	public Shape() { }

	/// <summary>
	/// Constructor
	/// </summary>
	/// <param name="typeId"></param>
	/// <param name="data"></param>
	[SetsRequiredMembers]
	public Shape(Guid typeId, string data)
	{
		TypeId = typeId;
		Data = data;
	}

	/// <summary>
	/// Constructor
	/// </summary>
	/// <param name="shape"></param>
	[SetsRequiredMembers]
	public Shape(ICssShape shape)
	{
		// TypeId records the concrete shape type so that Get can deserialize Data back to that
		// same type.
		TypeId = ShapeId.GetId(shape);
		var options = new JsonSerializerOptions
		{
			PropertyNameCaseInsensitive = true,
			WriteIndented = true,
		};
		// Serializing with the runtime type keeps the properties of the derived shape, which would
		// be dropped if only the ICssShape members were written.
		Data = JsonSerializer.Serialize(shape, shape.GetType(), options);
	}

	/// <summary>
	/// MUST be mapped to current Shape type, else it is exception.
	/// </summary>
	/// <returns></returns>
	public ICssShape Get()
	{
		// Throws when Data deserializes to null or to something that is not an ICssShape.
		return (JsonSerializer.Deserialize(Data, ShapeId.GetType(TypeId)) as ICssShape)
			?? throw new InvalidOperationException("Could not deserialize data");
	}
}
