using System;
using System.Collections.Generic;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.Common.UnitConverters;

namespace GALVENO.StructModel.Structure;

/// <summary>
/// WebOpening shape
/// </summary>
public enum WebOpeningShape
{
	/// <summary>
	/// Rectangular web opening shape (default)
	/// </summary>
	Rectangular,

	/// <summary>
	/// Circular shape
	/// </summary>
	Circle
}

public class WebOpening : ElementBase, IWebOpening, IPropertyBuild, IDesignData
{
	// Shape rebuild flag
	private bool isRebuild;

	// Shape member
	private WebOpeningShape shape;

	// iSCircle member
	private bool iSCircle;

	// ExcentricityZ member
	private double excentricityZ;

	// Width member
	private double width;

	// Height member
	private double height;

	// Radius member
	private double radius;

	private IPointOnLine basePosition;

	#region Constructor

	public WebOpening()
	{
		InitializeDefaultValue();
		SubscribeGeometryEvents();
	}

	public WebOpening(IPointOnLine pointOnLine)
	{
		InitializeDefaultValue();
		basePosition = pointOnLine;
		SubscribeGeometryEvents();
	}

	public WebOpening(IWebOpening webopening)
	{
		// Only a concrete WebOpening gives a position to copy, and the copy listens to it; for
		// other implementations basePosition stays null and no listener is added.
		if (webopening is WebOpening wo)
		{
			basePosition = new PointOnLine(wo.basePosition);
			SubscribeGeometryEvents();
			StiffenerType = wo.StiffenerType;
			StiffenerThickness = wo.StiffenerThickness;
			StiffenerWidth = wo.StiffenerWidth;
			StiffenerDistance = wo.StiffenerDistance;
		}

		// This constructor skips InitializeDefaultValue, so every field comes from the source;
		// IsCircle follows the copied shape, and stiffener values come from a concrete WebOpening.
		shape = webopening.Shape;
		iSCircle = shape == WebOpeningShape.Circle;
		excentricityZ = webopening.ExcentricityZ;
		width = webopening.Width;
		height = webopening.Height;
		radius = webopening.Radius;
	}

	#endregion

	#region Properties

	/// <summary>
	/// Gets or sets shape of web opening
	/// </summary>
	public WebOpeningShape Shape
	{
		get
		{
			return shape;
		}

		set
		{
			if (shape != value)
			{
				// IsCircle is set before shape changes and raises its own notification, so
				// listeners see IsCircle change before Shape.
				IsCircle = (value == WebOpeningShape.Circle);
				shape = value;
				OnPropertyChanged(nameof(Shape));
			}
		}
	}

	/// <summary>
	/// Gets or sets the position of the web opening on the line
	/// </summary>
	public IPointOnLine XPosition
	{
		get
		{
			return basePosition;
		}

		set
		{
			basePosition = value;
			// The new position gets a listener; the previous position's listener is not removed,
			// so a replaced position can still trigger NotifyAllChanges.
			SubscribeGeometryEvents();
		}
	}

	/// <summary>
	/// Gets or sets excentricityZ
	/// </summary>
	[Unit(UnitConverterType.Length)]
	public double ExcentricityZ
	{
		get
		{
			return excentricityZ;
		}

		set
		{
			if (excentricityZ != value)
			{
				excentricityZ = value;
				OnPropertyChanged(nameof(ExcentricityZ));
			}
		}
	}

	/// <summary>
	/// Gets or sets width
	/// </summary>
	[Unit(UnitConverterType.Length)]
	public double Width
	{
		get
		{
			return width;
		}

		set
		{
			if (width != value)
			{
				width = value;
				OnPropertyChanged(nameof(Width));
			}
		}
	}

	/// <summary>
	/// Gets or sets height
	/// </summary>
	[Unit(UnitConverterType.Length)]
	public double Height
	{
		get
		{
			return height;
		}

		set
		{
			if (height != value)
			{
				height = value;
				OnPropertyChanged(nameof(Height));
			}
		}
	}

	/// <summary>
	/// Gets or sets Radius
	/// </summary>
	[Unit(UnitConverterType.Length)]
	public double Radius
	{
		get
		{
			return radius;
		}

		set
		{
			if (radius != value)
			{
				radius = value;
				OnPropertyChanged(nameof(Radius));
			}
		}
	}

	/// <summary>
	/// Gets or sets stiffener type
	/// </summary>
	public WebOpeningStiffener StiffenerType { get; set; }

	/// <summary>
	/// Gets or sets stiffener thickness
	/// </summary>
	public double StiffenerThickness { get; set; }

	/// <summary>
	/// Gets or sets stiffener width
	/// </summary>
	public double StiffenerWidth { get; set; }

	/// <summary>
	/// Gets or sets stiffener distance
	/// </summary>
	public double StiffenerDistance { get; set; }

	/// <summary>
	/// Gets or sets Geometry
	/// </summary>
	public ElementBase? Geometry
	{
		get { return basePosition as ElementBase; }
		set
		{
			// A value that is not an IPointOnLine clears the position to null, and then no
			// listener is added.
			basePosition = value as IPointOnLine;
			SubscribeGeometryEvents();
		}
	}

	/// <summary>
	/// Gets or sets iSCircle
	/// </summary>
	public bool IsCircle
	{
		get
		{
			return iSCircle;
		}

		set
		{
			iSCircle = value;
			OnPropertyChanged(nameof(IsCircle));
		}
	}
	#endregion

	/// <summary>
	/// Prepare property
	/// </summary>
	/// <returns>List properties</returns>
	public List<string> PrepareProperty()
	{
		List<string> prop = new List<string>();

		prop.Add(nameof(Id));
		prop.Add(nameof(Shape));
		prop.Add(nameof(ExcentricityZ));

		// Only the size fields of the current shape are listed: Width and Height for Rectangular,
		// Radius for Circle.
		if (Shape == WebOpeningShape.Rectangular)
		{
			prop.Add(nameof(Width));
			prop.Add(nameof(Height));
		}

		if (Shape == WebOpeningShape.Circle)
		{
			prop.Add(nameof(Radius));
		}

		return prop;
	}

	/// <summary>
	/// Return if rebuild
	/// </summary>
	/// <returns>Bool</returns>
	public bool Rebuild()
	{
		return isRebuild;
	}

	protected override void OnPropertyChanged(string name)
	{
		base.OnPropertyChanged(name);
		if (name == nameof(Shape))
		{
			// isRebuild becomes true only on a Shape change and is never cleared here, so Rebuild
			// stays true after the first shape change.
			isRebuild = true;
		}
	}

	private void SubscribeGeometryEvents()
	{
		if (basePosition != null)
		{
			PropertyChangedEventManager.AddListener(basePosition, this);
		}
	}

	private void GeometryChanged(object sender)
	{
		NotifyAllChanges();
	}

	protected override bool ReceiveWeakEventTo(Type managerType, object sender, EventArgs e)
	{
		// Every PropertyChanged from the position, whatever property changed, is turned into a
		// full change notification of this opening.
		base.ReceiveWeakEventTo(managerType, sender, e);

		if (managerType == typeof(PropertyChangedEventManager))
		{
			GeometryChanged(sender);
			return true;
		}

		return false;
	}

	private void InitializeDefaultValue()
	{
		shape = WebOpeningShape.Rectangular;
		excentricityZ = 0;
		// Defaults are in length units: a 0.2 by 0.2 rectangle, or radius 0.2 when switched to
		// Circle.
		width = 0.2;
		height = 0.2;
		radius = 0.2;
	}
}
