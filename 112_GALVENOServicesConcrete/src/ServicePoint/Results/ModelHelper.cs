/*
 * Decides whether two reinforced-section model types belong to the same family, using one static
 * switch over four groups of three values each. The class holds no state, so the check needs no
 * instance and gives the same answer for the same pair on every call.
 */
using System;

namespace GALVENO.Services.Concrete.ServicePoint.Results
{
	/// <summary>
	/// Contains methods that are specific to the model. 
	/// These could be either methods applicable for all the models for a Load Combo,
	/// or Methods that are independent of the Load Combo chosen.
	/// </summary>
    [global::System.Serializable]
	public class ModelHelper
	{
		/// <summary>
		/// Returns true only when both values fall in the same group: Modelable, LqModelable,
		/// RaisedUnmodelable, or the LqModelableElong…FromSlender… group. Within a group, the
		/// column, wall and headed-wall variants count as one type.
		/// </summary>
		static public bool IsSameType( GALVENO.Analysis.ReinfSectModelType reinfSectModelTypeMajor,
            GALVENO.Analysis.ReinfSectModelType reinfSectModelTypeMinor ) {

			switch( reinfSectModelTypeMajor ) {
				case GALVENO.Analysis.ReinfSectModelType.ModelableCol:
				case GALVENO.Analysis.ReinfSectModelType.ModelableWall:
				case GALVENO.Analysis.ReinfSectModelType.ModelableHeadedWall:

					// For example, ModelableWall with ModelableHeadedWall gives true.
					// ModelableWall with LqModelableWall gives false, because the Lq values belong
					// to their own case.
					if( reinfSectModelTypeMinor == GALVENO.Analysis.ReinfSectModelType.ModelableCol ||
						reinfSectModelTypeMinor == GALVENO.Analysis.ReinfSectModelType.ModelableWall ||
						reinfSectModelTypeMinor == GALVENO.Analysis.ReinfSectModelType.ModelableHeadedWall )
						return true;
					return false;


				case GALVENO.Analysis.ReinfSectModelType.LqModelableCol:
				case GALVENO.Analysis.ReinfSectModelType.LqModelableWall:
				case GALVENO.Analysis.ReinfSectModelType.LqModelableHeadedWall:

					if( reinfSectModelTypeMinor == GALVENO.Analysis.ReinfSectModelType.LqModelableCol ||
						reinfSectModelTypeMinor == GALVENO.Analysis.ReinfSectModelType.LqModelableWall ||
						reinfSectModelTypeMinor == GALVENO.Analysis.ReinfSectModelType.LqModelableHeadedWall )
						return true;
					return false;


				case GALVENO.Analysis.ReinfSectModelType.RaisedUnmodelableCol:
				case GALVENO.Analysis.ReinfSectModelType.RaisedUnmodelableWall:
				case GALVENO.Analysis.ReinfSectModelType.RaisedUnmodelableHeadedWall:

					if( reinfSectModelTypeMinor == GALVENO.Analysis.ReinfSectModelType.RaisedUnmodelableCol ||
						reinfSectModelTypeMinor == GALVENO.Analysis.ReinfSectModelType.RaisedUnmodelableWall ||
						reinfSectModelTypeMinor == GALVENO.Analysis.ReinfSectModelType.RaisedUnmodelableHeadedWall )
						return true;
					return false;

				case GALVENO.Analysis.ReinfSectModelType.LqModelableElongColFromSlenderCol:
				case GALVENO.Analysis.ReinfSectModelType.LqModelableElongWallFromSlenderWall:
				case GALVENO.Analysis.ReinfSectModelType.LqModelableElongHeadedWallFromSlenderHeadedWall:

					if( reinfSectModelTypeMinor == GALVENO.Analysis.ReinfSectModelType.LqModelableElongColFromSlenderCol ||
						reinfSectModelTypeMinor == GALVENO.Analysis.ReinfSectModelType.LqModelableElongWallFromSlenderWall ||
						reinfSectModelTypeMinor == GALVENO.Analysis.ReinfSectModelType.LqModelableElongHeadedWallFromSlenderHeadedWall )
						return true;
					return false;

				// A major value outside the four groups returns false, even when the minor value
				// is identical to it.
				default:
					return false;
			}
		}

	}
}
