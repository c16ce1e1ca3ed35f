/*
 * Acts as a scene device context that writes drawing output as nested SVG g groups. Complex scene
 * items and block inserts each open a child group inside the current one, while primitive items
 * draw straight into the current group. The close methods do nothing, so nesting rests only on XML
 * parentage. UpdateTransform writes the group's transform attribute and keeps the inverse matrix,
 * which DependLength later uses to turn non-positive lengths back through that transform.
 */
using System.Xml.Linq;
using GALVENO.GiCL2D;
using GALVENO.SceneDrw2D;
using System.Windows.Media;
using System.Windows;
using System.Globalization;
using Pen = GALVENO.SceneDrw2D.Scene2D.Pen;
using Brush = GALVENO.SceneDrw2D.Scene2D.Brush;
using FontPattern = GALVENO.SceneDrw2D.Scene2D.FontPattern;
using DimPattern = GALVENO.SceneDrw2D.Scene2D.DimPattern;

namespace SyneLin.Scene2DToSvg;

public class SvgHostBlock : SvgHostItem, ISceneDC
{
	private Matrix myOriginalMatrix;
	private Matrix myInvertMatrix;

	/// <summary>
	/// BlockInsert exposes this field only when it holds an IBlockInsert; otherwise BlockInsert is
	/// null.
	/// </summary>
	protected object myDataItem;

	public SvgHostBlock(SvgHostItem owner, double lineScale) : base(XName.Get("g", "http://www.w3.org/2000/svg"), owner, lineScale)
	{
	}

	/// <summary>
	/// シーンアイテム用のデバイスコンテキストを開く
	/// </summary>
	/// <param name="item">シーンアイテム</param>
	/// <returns>シーンアイテム用のデバイスコンテキスト</returns>
	public ISceneItemDC OpenSceneItemDC(ISceneItem item)
	{
		// Records the item before deciding whether it needs its own group.
		SceneItem = item;
		if (IsComplexItem(item))
		{
			SvgHostBlock hst = new SvgHostBlock(this, lineScale);
			Add(hst);
			return hst;
		}
		else
		{
			return this;
		}
	}

	public IBlockInsert BlockInsert => myDataItem as IBlockInsert;

	/// <summary>
	/// An item counts as complex when its own type carries no PrimitiveEntityAttribute; inherited
	/// attributes are not looked at.
	/// </summary>
	private bool IsComplexItem(ISceneItem item)
	{
		var p = item.GetType().GetCustomAttributes(typeof(PrimitiveEntityAttribute), false);
		return p.Length == 0;
	}

	protected override void AddEntity(SvgEntity entity)
	{
		// Null entities are dropped quietly.
		if (entity != null)
		{
			Add(entity);
		}
	}

	/// <summary>
	/// シーンアイテム用のデバイスコンテキストを閉じる
	/// </summary>
	/// <param name="sceneitem">シーンアイテム用のデバイスコンテキスト</param>
	public void CloseSceneItemDC(ISceneItemDC sceneitem)
	{
	}

	/// <summary>
	/// ブロック用のデバイスコンテキストを開く
	/// </summary>
	/// <param name="insert">ブロック</param>
	/// <returns>ブロック用のデバイスコンテキスト</returns>
	public ISceneDC OpenSceneBlockDC(IBlockInsert insert)
	{
		// Every block insert gets a fresh child group with the same line scale, whatever the
		// insert is.
		SvgHostBlock hst = new SvgHostBlock(this, lineScale);
		Add(hst);
		return hst;
	}

	internal void UpdateTransform(Matrix trans)
	{
		myOriginalMatrix = trans;
		if (ViewPortDetails != null)
		{
			// Only the root group scales the translation by OutScale; nested groups keep their
			// offsets in scene units.
			trans.OffsetX = trans.OffsetX * OutScale;
			trans.OffsetY = trans.OffsetY * OutScale;
		}
		myInvertMatrix = trans;
		// A singular matrix cannot be inverted, so it is kept as it is.
		if (myInvertMatrix.HasInverse)
		{
			myInvertMatrix.Invert();
		}

		// The string follows SVG order a,b,c,d,e,f. The off-diagonal terms are negated and
		// swapped, and every number is written with four decimals in invariant culture.
		string matrix =
						  "matrix(" +
						  trans.M11.ToString("F4", CultureInfo.InvariantCulture) + "," +
						  (-trans.M21).ToString("F4", CultureInfo.InvariantCulture) + "," +
						  (-trans.M12).ToString("F4", CultureInfo.InvariantCulture) + "," +
						  trans.M22.ToString("F4", CultureInfo.InvariantCulture) + "," +
						  trans.OffsetX.ToString("F4", CultureInfo.InvariantCulture) + "," +
						  trans.OffsetY.ToString("F4", CultureInfo.InvariantCulture) + ")";
		SetAttributeValue(XName.Get("transform"), matrix);
	}

	/// <summary>
	/// ブロック用のデバイスコンテキストを閉じる
	/// </summary>
	/// <param name="sceneitem">ブロック用のデバイスコンテキスト</param>
	public void CloseSceneBlockDC(ISceneDC sceneitem)
	{
	}

	public override double DependLength(double p)
	{
		// Positive lengths are scaled by OutScale. Other lengths take the base value and, on the
		// root with a non-identity inverse, are mapped as the vector (0, value) through the
		// inverse and replaced by its length, so an inverse that halves scale halves the result.
		if (p > 0)
		{
			return p * OutScale;
		}
		else
		{
			double ret = base.DependLength(p);
			if (ViewPortDetails != null && !myInvertMatrix.IsIdentity)
			{
				Vector rret = new Vector(0, ret);
				rret = myInvertMatrix.Transform(rret);
				ret = rret.Length;
			}

			return ret;
		}
	}


	/// <summary>
	/// Callers going through the interface get positive lengths back unchanged, and other lengths
	/// divided by OutScale, which puts them in scene units.
	/// </summary>
	double ISceneDC.DependLength(double p)
	{
		if (p > 0)
		{
			return p;
		}
		else
		{
			return this.DependLength(p) / this.OutScale;
		}
	}

	public Pen FindDefaultPen()
	{
		return Pen.Default;
	}

	public Brush FindDefaultBrush()
	{
		return Brush.Default;
	}

	public FontPattern FindDefaultFontPattern()
	{
		return FontPattern.Default;
	}

	public DimPattern FindDefaultDimPattern()
	{
		return DimPattern.Default;
	}

	public double FindDefaultTextHeight()
	{
		return FontPattern.DefaultHeight;
	}

	/// <summary>
	/// The SVG output knows no text variables: the name asked for is the text.
	/// </summary>
	public string FindDefaultText(string var)
	{
		// The name asked for is returned unchanged.
		return var;
	}

	public Rect2D ActualBoundary()
	{
		return (Rect2D)ActualBounds;
	}
}
