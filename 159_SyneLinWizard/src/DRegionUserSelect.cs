/*
 * View model for one user-defined detail region on a member: a reference point, a signed offset
 * from it, and lengths reaching left and right. Setters keep the region within the member, using
 * the distance from the member start to the reference point and the total length from the shared
 * DesignMemberConversion. They raise Scene2DDRegions on the owning data, which is cast to
 * BIMWizardVMDRDesign and dereferenced, so the owner must be that type.
 */
using SyneLin.OpenModel;
using PrideZa.Mvvm.Vm;
using System;
using System.Collections.ObjectModel;
using DRDModeler.Properties;

namespace SyneLin.Wizard
{
	public class DRegionUserSelect : BindableBase
	{
		private int id;

		private int refPoint;
		private double position = 0;
		private double lengthLeft;
		private double lengthRight;

		private bool isRegionShort;

		DesignMemberConversion dmConversion;

		public DRegionUserSelect(DesignMemberConversion dmConversion)
		{
			this.dmConversion = dmConversion;
		}

		public int RefPoint
		{
			get
			{
				return refPoint;
			}
			set
			{
				refPoint = value;
				// Resets an offset that no longer fits between the new reference point and the member
				// ends, then reassigns the position so its range check and length limits are applied
				// again for the new reference point.
				double distanceLeft = DesignMemberConversion.CalculateLengthToRefPoint(dmConversion.FrameData, refPoint);
				if (!GALVENO.Extension.IsGreater(distanceLeft, -position) || !GALVENO.Extension.IsGreater(dmConversion.TotalLength - distanceLeft, position))
				{
					position = 0;
				}
				Position = position;
			}
		}
		public double Position
		{
			get
			{
				return position;
			}
			set
			{
				// With left distance L and right distance R, an offset is accepted only strictly
				// between -L and R; any other value is ignored and the old offset is kept. For
				// total 10 and L 4, an offset of -1 is accepted but -4 is not.
				double distancePlusPositionLeft = DesignMemberConversion.CalculateLengthToRefPoint(dmConversion.FrameData, RefPoint);
				double distancePlusPositionRight = dmConversion.TotalLength - distancePlusPositionLeft;

				// Check if position is in correct interval
				if (GALVENO.Extension.IsLesserOrEqual(value, 0) && GALVENO.Extension.IsGreater(distancePlusPositionLeft, Math.Abs(value)))
				{
					// Lengths shrink to fit the moved offset: with L 4 and offset -1 the left
					// limit is 3, so a left length of 3.5 becomes 3, while the right limit grows
					// to 7.
					double valueLeft = distancePlusPositionLeft + value;
					if (LengthLeft > valueLeft)
					{
						LengthLeft = valueLeft;
						RaisePropertyChanged("LengthLeft");
					}

					double valueRight = distancePlusPositionRight - value;
					if (LengthRight > valueRight)
					{
						LengthRight = valueRight;
						RaisePropertyChanged("LengthRight");
					}

					position = value;
					((dmConversion.Data as BIMWizardVMDRDesign)).RaisePropertyChanged("Scene2DDRegions");
				}
				else if (GALVENO.Extension.IsGreaterOrEqual(value, 0) && GALVENO.Extension.IsGreater(distancePlusPositionRight, Math.Abs(value)))
				{
					double valueLeft = distancePlusPositionLeft + value;
					if (LengthLeft > valueLeft)
					{
						LengthLeft = valueLeft;
						RaisePropertyChanged("LengthLeft");
					}
					double valueRight = distancePlusPositionRight - value;
					if (LengthRight > valueRight)
					{
						LengthRight = valueRight;
						RaisePropertyChanged("LengthRight");
					}

					position = value;
					((dmConversion.Data as BIMWizardVMDRDesign)).RaisePropertyChanged("Scene2DDRegions");
				}
			}
		}

		public double LengthLeft
		{
			get
			{
				return lengthLeft;
			}
			set
			{
				// Negative lengths are ignored; larger ones are capped at L plus the offset, so
				// with L 4 and offset -1 a request of 5 stores 3.
				if (value < 0) return;

				double distancePlusPosition = DesignMemberConversion.CalculateLengthToRefPoint(dmConversion.FrameData, RefPoint) + position;

				if (GALVENO.Extension.IsLesserOrEqual(value, distancePlusPosition))
				{
					lengthLeft = value;
					((dmConversion.Data as BIMWizardVMDRDesign)).RaisePropertyChanged("Scene2DDRegions");
				}
				else
				{
					lengthLeft = distancePlusPosition;
					((dmConversion.Data as BIMWizardVMDRDesign)).RaisePropertyChanged("Scene2DDRegions");
				}
			}
		}

		public double LengthRight
		{
			get
			{
				return lengthRight;
			}
			set
			{
				if (value < 0) return;

				double distance = DesignMemberConversion.CalculateLengthToRefPoint(dmConversion.FrameData, RefPoint);
				// The right cap is the rest of the member past the offset point: total 10, L 4 and
				// offset -1 give 7.
				double distancePlusPosition = dmConversion.TotalLength - distance - position;

				if (GALVENO.Extension.IsLesserOrEqual(value, distancePlusPosition))
				{
					lengthRight = value;
					((dmConversion.Data as BIMWizardVMDRDesign)).RaisePropertyChanged("Scene2DDRegions");
				}
				else
				{
					lengthRight = distancePlusPosition;
					((dmConversion.Data as BIMWizardVMDRDesign)).RaisePropertyChanged("Scene2DDRegions");
				}
			}
		}

		public bool IsSelected { get; set; }

		public bool IsRegionShort
		{
			get
			{
				return this.isRegionShort;
			}
			set
			{
				// Message, MessagePNG and the owner's MessageColumnVisible all depend on this
				// flag, so each is notified.
				this.isRegionShort = value;
				RaisePropertyChanged("Message");
				RaisePropertyChanged("MessagePNG");
				(dmConversion.Data as BIMWizardVMDRDesign).RaisePropertyChanged("MessageColumnVisible");
			}
		}

		public string Message
		{
			get
			{
				if (this.isRegionShort)
				{
					return Resource.ShortDetail;
				}
				else
				{
					return string.Empty;
				}
			}
		}

		public string MessagePNG
		{
			get
			{
				if (this.isRegionShort)
				{
					return @"/CI.ServicesPresentation;component/Images/onebit_36.png";
				}
				else
				{
					return string.Empty;
				}
			}
		}

		public int Id
		{
			get
			{
				return id;
			}
			set
			{
				this.id = value;
				// Name is derived from Id, so it is notified too; Id 3 gives Detail3.
				RaisePropertyChanged("Name");
			}
		}

		public string Name
		{
			get
			{
				return "Detail" + Id.ToString();
			}
		}


		public ObservableCollection<int> Nodes
		{
			get
			{
				// Returns the owner's node collection, so every region on the same owner shares
				// one list.
				return (dmConversion.Data as BIMWizardVMDRDesign).Nodes;
			}
		}
	}
}
