/*
 * Nested types of StiffenerCommand that carry state and small helpers for building stiffener
 * plates. ExecutionState bundles the context, model, parameters, beam, cross-section, bounds,
 * plates, origin, direction and material into one value. StiffenerGeometry derives signed extents
 * and offsets from its bounds and flags, all through static holder delegates. StiffenerContext and
 * StiffenerContext2 carry inputs into later calls. DelegateCache declares static delegate fields
 * whose signatures match its own instance methods. BeamPlaneContext turns a beam into a plane.
 */
using GALVENO.BasicTypes;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Runtime.InteropServices;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using SyneLin.Connections.Model;
using System.Windows.Media.Media3D;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using PrideZa.ConDesignProposer.Common;
using Singletons;
using Point3D = System.Windows.Media.Media3D.Point3D;
using Vector3D = System.Windows.Media.Media3D.Vector3D;

namespace SyneLin.Connections.Commands
{
    public sealed partial class StiffenerCommand : ConnectionCommandBase
    {
        /// <summary>
        /// LayoutKind.Auto lets the runtime reorder these fields. Copying the struct copies the
        /// references it holds, not the objects behind them.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct ExecutionState
        {
            public IScriptExecutionContext Context2;
            public IConnectionModel Model2;
            public IStiffenerParam Parameters2;
            public IConnectedBeam Beam;
            public ICrossSection CrossSection;
            public Rect Bounds;
            public List<IPlate> Plates;
            public Point3D Origin;
            public Vector3D Direction;
            public IPlate Plate;
            public IMaterial Material2;
        }

        private partial class StiffenerGeometry
        {
            /// <summary>
            /// The sign is -1 when HeightSignHolder is true. When SingletonHolder0556 is true, the
            /// result is sign × (bounds value − JadeCradle − InstanceHolder13410); for example,
            /// sign +1, bounds value 100, JadeCradle 10 and 13410 at 5 give 85. Otherwise that
            /// difference is scaled and corrected, as on the later return.
            /// </summary>
            internal double NegativeSideExtent
			{
				get
				{
					if (SingletonHolder0556.Invoke(this))
					{
						double w = HeightSignHolder.Invoke(this) ? -1 : 1;
						Rect b = InstanceHolder0337.Invoke(this);
						return w * (InstanceHolder0617.Invoke(ref b) - JadeCradle.Invoke(this) - InstanceHolder13410.Invoke(this));
					}

					double bl = HeightSignHolder.Invoke(this) ? -1 : 1;
					Rect b2 = InstanceHolder0337.Invoke(this);
					// The outer sign multiplies both the quotient and the subtracted half-term.
					// The divisor and the half-term come from the same SingletonHolder32 value
					// that ClearanceOffset and CenterAxisOffset use.
					return bl * ((InstanceHolder0617.Invoke(ref b2) - JadeCradle.Invoke(this) - InstanceHolder13410.Invoke(this)) / InstanceHolder13510.Invoke(InstanceHolder01612.Invoke(SingletonHolder32.Invoke(this))) - InstanceHolder13510.Invoke(0.5 * SingletonHolder33.Invoke(this) * SingletonHolder0597.Invoke(SingletonHolder32.Invoke(this))));
				}
			}
			/// <summary>
			/// Mirrors NegativeSideExtent but adds the offsets to a different bounds value and adds
			/// the half-term. With bounds value 100, StaticSelfHolder127 at 10 and 13410 at 5, the
			/// first branch gives 115.
			/// </summary>
			internal double PositiveSideExtent
			{
				get
				{
					if (SingletonHolder0556.Invoke(this))
					{
						double v = HeightSignHolder.Invoke(this) ? -1 : 1;
						Rect b = InstanceHolder0337.Invoke(this);
						return v * (CobaltPrinter.Invoke(ref b) + StaticSelfHolder127.Invoke(this) + InstanceHolder13410.Invoke(this));
					}

					double bk = HeightSignHolder.Invoke(this) ? -1 : 1;
					Rect rect2 = InstanceHolder0337.Invoke(this);
					return bk * ((CobaltPrinter.Invoke(ref rect2) + StaticSelfHolder127.Invoke(this) + InstanceHolder13410.Invoke(this)) / InstanceHolder13510.Invoke(InstanceHolder01612.Invoke(SingletonHolder32.Invoke(this))) + InstanceHolder13510.Invoke(0.5 * SingletonHolder33.Invoke(this) * SingletonHolder0597.Invoke(SingletonHolder32.Invoke(this))));
				}
			}
			/// <summary>
			/// Sign comes from SingletonHolder0068, not from the HeightSignHolder flag that the
			/// side extents use. For example, 04111 = 20, 066 = 8 and 13410 = 5 give 20 + 4 + 5 =
			/// 29, or −29 when the flag is set.
			/// </summary>
			internal double CenterAxisOffset
			{
				get
				{
					double num = (SingletonHolder0068.Invoke(this) ? -1 : 1) * (InstanceHolder04111.Invoke(this) + (0.5 * StaticHolder066.Invoke(this) + InstanceHolder13410.Invoke(this)));
					if (SingletonHolder0556.Invoke(this))
					{
						// When SingletonHolder0556 is true, this half-term is added unsigned, so
						// it shifts the result the same way whatever the sign.
						double num2 = InstanceHolder13510.Invoke(0.5 * SingletonHolder33.Invoke(this) * SingletonHolder0597.Invoke(SingletonHolder32.Invoke(this)));
						return num + num2;
					}

					return num;
				}
			}
			/// <summary>
			/// Builds two candidates, num and num2, and StaticHolder134 picks between them. Each
			/// candidate falls back to a bounds value unless InstanceHolder03410 is non-null and
			/// DoubleComparer rejects its InstanceHolder137 value at tolerance 1E-09.
			/// </summary>
			internal double ClearanceOffset
			{
				get
				{
					double sign = SingletonHolder0068.Invoke(this) ? -1 : 1;
					double num;
					if (InstanceHolder03410.Invoke(this) != null && !DoubleComparer.Invoke(InstanceHolder137.Call(InstanceHolder03410.Invoke(this)), 1E-09))
					{
						// With 04111 = 20, 137 = 3, 13410 = 5 and 066 = 8, num = 20 + (3 + 5 + 4)
						// = 32, while num2 below becomes 20 − 12 = 8.
						num = InstanceHolder04111.Invoke(this) + (InstanceHolder137.Call(InstanceHolder03410.Invoke(this)) + InstanceHolder13410.Invoke(this) + 0.5 * StaticHolder066.Invoke(this));
					}
					else
					{
						Rect bounds = InstanceHolder0337.Invoke(this);
						num = SingletonHolder0508.Invoke(ref bounds);
					}

					num = sign * num;

					double sign2 = SingletonHolder0068.Invoke(this) ? -1 : 1;
					double num2;
					if (InstanceHolder03410.Invoke(this) != null && !DoubleComparer.Invoke(InstanceHolder137.Call(InstanceHolder03410.Invoke(this)), 1E-09))
					{
						num2 = InstanceHolder04111.Invoke(this) - (InstanceHolder137.Call(InstanceHolder03410.Invoke(this)) + InstanceHolder13410.Invoke(this) + 0.5 * StaticHolder066.Invoke(this));
					}
					else
					{
						Rect bounds2 = InstanceHolder0337.Invoke(this);
						num2 = InstanceHolder1423.Invoke(ref bounds2);
					}

					// Only num2 passes through InstanceHolder13510 before taking its sign; num is
					// used as computed.
					num2 = sign2 * InstanceHolder13510.Invoke(num2);
					if (SingletonHolder0556.Invoke(this))
					{
						double num4 = InstanceHolder13510.Invoke(0.5 * SingletonHolder33.Invoke(this) * SingletonHolder0597.Invoke(SingletonHolder32.Invoke(this)));
						// In this branch, the chosen candidate is divided by the same divisor as
						// the side extents, and then the half-term is subtracted.
						double num5 = ((!StaticHolder134.Invoke(this)) ? (num2 / InstanceHolder13510.Invoke(InstanceHolder01612.Invoke(SingletonHolder32.Invoke(this)))) : (num / InstanceHolder13510.Invoke(InstanceHolder01612.Invoke(SingletonHolder32.Invoke(this)))));
						return num5 - num4;
					}

					return (!StaticHolder134.Invoke(this)) ? num2 : num;
				}
			}
			internal double SignedWidth
			{
				get
				{
					// SignedWidth and SignedHeight scale the same SingletonHolder0197 value but
					// take their signs from different flags.
					return (SingletonHolder0068.Invoke(this) ? -1 : 1) * SingletonHolder0197.Invoke(this);
				}
			}
			internal double SignedHeight
			{
				get
				{
					return (HeightSignHolder.Invoke(this) ? -1 : 1) * SingletonHolder0197.Invoke(this);
				}
			}
		}

		/// <summary>
		/// Mutable holder with plain get/set wrappers. Nothing is validated, so any field may be
		/// null or zero until set.
		/// </summary>
		internal class StiffenerContext
		{
			private IScriptExecutionContext context;

			private IMaterial material;

			private IConnectionModel model;

			private IStiffenerParam parameters;

			private double thickness;

			private IConnectedBeam tubeMember;

			internal IScriptExecutionContext Context
			{
				get
				{
					return context;
				}
				set
				{
					context = value;
				}
			}

			internal IMaterial Material
			{
				get
				{
					return material;
				}
				set
				{
					material = value;
				}
			}

			internal IConnectionModel Model
			{
				get
				{
					return model;
				}
				set
				{
					model = value;
				}
			}

			internal IStiffenerParam Parameters
			{
				get
				{
					return parameters;
				}
				set
				{
					parameters = value;
				}
			}

			internal double Thickness
			{
				get
				{
					return thickness;
				}
				set
				{
					thickness = value;
				}
			}

			internal IConnectedBeam TubeMember
			{
				get
				{
					return tubeMember;
				}
				set
				{
					tubeMember = value;
				}
			}
		}

		private sealed class StiffenerContext2
		{
			public IConnectedBeam Beam;

			public Action<IWeld> WeldAction;

			/// <summary>
			/// Passes the weld together with the Beam field to SingletonHolder122, so Beam must be
			/// assigned before this is called.
			/// </summary>
			internal void ApplyToWeld(IWeld weld)
			{
				SingletonHolder122.Invoke(weld, Beam);
			}
		}

		[Serializable]
		internal sealed class DelegateCache
		{
			/// <summary>
			/// Instance is one shared object. The static delegate fields below are null until
			/// assigned, and they are shared by every user of the class.
			/// </summary>
			public static readonly DelegateCache Instance = new DelegateCache();

			public static Func<ISegment3D, IEnumerable<IPoint3D>> SegmentPointsSelector;

			public static Action<IPlate> PlateAction;

			public static Func<IPlate, bool> PlateFilter;

			public static Func<ISegment3D, IPoint3D> StartPointSelector;

			public static Func<ISegment3D, IPoint3D> EndPointSelector;

			public static Func<ISegment3D, IPoint3D> PrimaryStartPointSelector;

			public static Func<ISegment3D, IPoint3D> PrimaryEndPointSelector;

			public static Func<Tuple<double, IPoint3D>, Tuple<double, IPoint3D>, bool> ParameterPairEquals;

			public static Func<Tuple<double, IPoint3D>, IPoint3D> TupleToPoint;

			public static Func<IPolyLine2D, int> PolyLineVertexCount;

			public static Func<Point, Point, bool> PointsEqual;

			/// <summary>
			/// Returns a new two-element list on each call. The first element comes from AmberDial
			/// and the second from InstanceHolder1128, the same calls GetSegmentStart and
			/// GetSegmentEnd make.
			/// </summary>
			internal IEnumerable<IPoint3D> GetSegmentPoints(ISegment3D segment)
			{
				List<IPoint3D> list = new List<IPoint3D>();
				list.Add(AmberDial.Call(segment));
				list.Add(InstanceHolder1128.Call(segment));
				return list;
			}

			internal void ExtendPlate(IPlate plate)
			{
				PlateExtensions.Extend(plate);
			}

			internal bool IsStiffenerPlate(IPlate plate)
			{
				// True when the value SingletonHolder0224 reads from the plate equals
				// ConnectionPartType.Plate under EnumEqualsHolder.
				return EnumEqualsHolder.Invoke(SingletonHolder0224.Call(plate), ConnectionPartType.Plate);
			}

			internal IPoint3D GetSegmentEnd(ISegment3D segment)
			{
				return InstanceHolder1128.Call(segment);
			}

			internal IPoint3D GetSegmentStart(ISegment3D segment)
			{
				return AmberDial.Call(segment);
			}

			/// <summary>
			/// Returns exactly what GetSegmentStart returns.
			/// </summary>
			internal IPoint3D GetSegmentStartPoint(ISegment3D segment)
			{
				return AmberDial.Call(segment);
			}

			internal IPoint3D GetSegmentEndPoint(ISegment3D segment)
			{
				return InstanceHolder1128.Call(segment);
			}

			internal bool AreParametersEqual(Tuple<double, IPoint3D> first, Tuple<double, IPoint3D> second)
			{
				// Compares what TupleItemHolder extracts from each tuple, using tolerance 1E-09.
				return SingletonHolder12211.Invoke(TupleItemHolder.Call(first), TupleItemHolder.Call(second), 1E-09);
			}

			internal IPoint3D GetTuplePoint(Tuple<double, IPoint3D> tuple)
			{
				return TupleItemHolder.Call(tuple);
			}

			internal int CountPolyLineVertices(IPolyLine2D polyLine)
			{
				return SingletonHolder1414.Call(SingletonHolder0133.Call(polyLine));
			}

			internal bool ArePointsEqual(Point first, Point second)
			{
				// Uses tolerance 1E-05, looser than the 1E-09 used for the parameter comparison.
				return InstanceHolder0303.Invoke(first, second, 1E-05);
			}
		}

		private sealed class BeamPlaneContext
		{
			public IConnectedBeam Beam;

			internal Plane3D GetBeamPlane()
			{
				// Takes element 0 from SingletonHolder35 of the beam, reads its start through
				// AmberDial and converts it with Slot036. Beam must be set and that collection
				// must have at least one element.
				Point3D point3D = Slot036.Invoke(AmberDial.Call(StaticHolder039.Call(SingletonHolder35.Call(Beam), 0)));
				StraightLine straightLine = InstanceHolder0776.Call(Beam);
				// The plane is built from that point and the direction of the beam's line taken
				// from InstanceHolder0776.
				return SingletonHolder1112.Invoke(point3D, straightLine.Direction);
			}
		}
	}
}
