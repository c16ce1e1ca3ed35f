/*
 * Sorts the beams meeting at a joint into orientation classes relative to the three unit columns
 * of a joint matrix, tagging each beam with an order number from 0 to 24 and a text key.
 * ClassifyBeams turns each beam axis into a unit vector and measures its angle to each matrix
 * column and to that column reversed. It then walks an if/else-if chain that runs from near-axis
 * tests to fully oblique ones, so the first matching test decides the class. The result keeps the
 * input order and is not sorted by order number, and a beam that matches no test is left out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.Geometry3D;

namespace SyneLin.Connections.Topology
{
	/// <summary>
	/// Create simple typology data from the joint relevant data. <br/>
	/// Create typology number and key, probability of existance.
	/// </summary>
	public partial class ConTypologyFactory
	{
		/// <summary>
		/// Calculates the priority of existence, from the main axis of the supporting member, based on the relative orientation of the secondary bars and the main axis of the supporting member
		/// </summary>
		/// <param name="ballMatrix"></param>
		/// <param name="Beams"></param>
		/// <returns>Conditional probability of occurrence for each beam by number (key)</returns>
		private List<(int order, string key, ClassifiedBeam member)> ClassifyBeams(
			GALVENO.Geometry3D.IMatrix44 ballMatrix,
			List<ClassifiedBeam> Beams)
		{
			// Tolerance handed to most GeomOperation comparisons below; a few tests pass their own
			// tolerance, 1e-05 or 1e-10, instead.
			const double angleTolerance = 1e-06;

			// The X, Y and Z columns of the joint matrix, made unit length, are the reference axes
			// for every angle below.
			var xAxis = ballMatrix.GetUnitaryColumnX();
			var yAxis = ballMatrix.GetUnitaryColumnY();
			var zAxis = ballMatrix.GetUnitaryColumnZ();

			// Reversed axes let each test tell a beam pointing along an axis from one pointing
			// against it. Since acos(−t) = π − acos(t), each "o" angle is in theory π minus its
			// partner.
			var xAxisInverted = xAxis * -1;
			var yAxisInverted = yAxis * -1;
			var zAxisInverted = zAxis * -1;

			// The tuple names here differ from the declared return type; C# tuple element names do
			// not affect the type, so the list is returned as is.
			var membersOrderTable = new List<(int number, string key, ClassifiedBeam member)>();
			// Each beam is handled on its own, and the list grows by at most one entry per beam.
			// An empty Beams list gives an empty result.
			for (var i = 0; i < Beams.Count; i++)
			{
				var secondaryProfile = Beams[i];
				// Only the direction of the profile's beam axis is used; its position and the
				// cross-section play no part in the class.
				var beamAxis = secondaryProfile.BaseCrossSection.Profile.GetBeamAxis();

				var unitaryBeamVector = beamAxis.Direction.GetUnitary();

				// The dot product of two unit vectors can land just past ±1 through floating
				// error, and Math.Acos returns NaN there. Rounding to 9 decimals pulls such values
				// back to ±1. Results are in radians, from 0 to π. Example: a beam along the X
				// column gives dots 1, 0 and 0, so angX = 0, angXo = π and angY = angZ = π/2.
				var angX = Math.Acos(Math.Round(unitaryBeamVector * xAxis, 9));
				var angXo = Math.Acos(Math.Round(unitaryBeamVector * xAxisInverted, 9));

				var angY = Math.Acos(Math.Round(unitaryBeamVector * yAxis, 9));
				var angYo = Math.Acos(Math.Round(unitaryBeamVector * yAxisInverted, 9));

				var angZ = Math.Acos(Math.Round(unitaryBeamVector * zAxis, 9));
				var angZo = Math.Acos(Math.Round(unitaryBeamVector * zAxisInverted, 9));

				// 1st ordering priority
				if (GeomOperation.IsLess(angX, Degrees5, angleTolerance))
				{
					// First group, beams near an axis: the tests run X, −X, Y, −Y, Z, −Z, and the
					// first hit wins. A beam along X has angX = 0, is caught here and never
					// reaches the later tests.
					membersOrderTable.Add((0, "first", secondaryProfile));
				}
				else if (GeomOperation.IsLess(angXo, Degrees5, angleTolerance))
				{
					// Beams along −X share order 0 with those along +X and differ only in their
					// key.
					membersOrderTable.Add((0, "first alt", secondaryProfile));
				}

				else if (GeomOperation.IsLess(angY, Angle10Degrees, angleTolerance))
				{
					// The Y and Z tests use Angle10Degrees as the window, not Degrees5 as the X
					// tests do. A beam close to both X and Y still goes to the X class, because X
					// is tested first.
					membersOrderTable.Add((1, "second", secondaryProfile));
				}
				else if (GeomOperation.IsLess(angYo, Angle10Degrees, angleTolerance))
				{
					membersOrderTable.Add((2, "second alt", secondaryProfile));
				}

				else if (GeomOperation.IsLess(angZ, Angle10Degrees, angleTolerance))
				{
					// From here the plus and minus directions of Z get separate order numbers (3
					// and 4), just as Y does with 1 and 2.
					membersOrderTable.Add((3, "third", secondaryProfile));
				}
				else if (GeomOperation.IsLess(angZo, Angle10Degrees, angleTolerance))
				{
					membersOrderTable.Add((4, "third alt", secondaryProfile));
				}

				//2nd ordering priority
				else if (GeomOperation.IsGreater(angX, Degrees80, angleTolerance) && GeomOperation.IsLess(angX, Degrees100, 1e-05) &&
						 GeomOperation.IsGreater(angY, Angle10Degrees, angleTolerance) && GeomOperation.IsLess(angY, Degrees80, angleTolerance) &&
						 GeomOperation.IsGreater(angZ, Angle10Degrees, angleTolerance) && GeomOperation.IsLess(angZ, Degrees80, angleTolerance))
				{
					// Second group, orders 5 to 8: angX lies between Degrees80 and Degrees100, so
					// the beam lies roughly across X. The four branches split on whether it leans
					// toward +Y or −Y and toward +Z or −Z. This branch uses 1e-05 on the
					// Degrees100 bound, and the next uses inclusive bounds at 1e-10.
					membersOrderTable.Add((5, "fourth", secondaryProfile));
				}
				else if (GeomOperation.IsGreaterOrEqual(angX, Degrees80, 1e-10) && GeomOperation.IsLessOrEqual(angX, Degrees100, 1e-10) &&
						 GeomOperation.IsGreaterOrEqual(angY, Angle10Degrees, 1e-10) && GeomOperation.IsLessOrEqual(angY, Angle85Degrees, 1e-10) &&
						 GeomOperation.IsGreaterOrEqual(angZo, Angle10Degrees, 1e-10) && GeomOperation.IsLessOrEqual(angZo, Degrees80, 1e-10))
				{
					// Here the Y bound is Angle85Degrees rather than Degrees80, and the Z window
					// is tested on the reversed axis.
					membersOrderTable.Add((6, "fifth", secondaryProfile));
				}
				else if (GeomOperation.IsGreater(angX, Degrees80, angleTolerance) && GeomOperation.IsLess(angX, Degrees100, angleTolerance) &&
						 GeomOperation.IsGreater(angYo, Angle10Degrees, angleTolerance) && GeomOperation.IsLess(angYo, Angle85Degrees, angleTolerance) &&
						 GeomOperation.IsGreater(angZ, Angle10Degrees, angleTolerance) && GeomOperation.IsLess(angZ, Degrees80, angleTolerance))
				{
					// The leaning toward −Y is tested through angYo, whose window again reaches
					// Angle85Degrees.
					membersOrderTable.Add((7, "sixth", secondaryProfile));
				}
				else if (GeomOperation.IsGreater(angX, Degrees80, angleTolerance) && GeomOperation.IsLess(angX, Degrees100, angleTolerance) &&
						 GeomOperation.IsGreater(angYo, Angle10Degrees, angleTolerance) && GeomOperation.IsLess(angYo, Degrees80, angleTolerance) &&
						 GeomOperation.IsGreater(angZo, Angle10Degrees, angleTolerance) && GeomOperation.IsLess(angZo, Degrees80, angleTolerance))
				{
					// Last branch of the across-X set: it leans toward −Y and −Z, with both
					// windows ending at Degrees80.
					membersOrderTable.Add((8, "seventh", secondaryProfile));
				}

				else if (GeomOperation.IsGreater(angX, Degrees5, angleTolerance) && GeomOperation.IsLess(angX, Degrees80, angleTolerance) &&
						 GeomOperation.IsGreater(angY, Angle10Degrees, angleTolerance) && GeomOperation.IsLess(angY, Angle85Degrees, angleTolerance) &&
						 GeomOperation.IsGreater(angZ, Degrees80, angleTolerance) && GeomOperation.IsLess(angZ, Degrees100, angleTolerance))
				{
					// Orders 9 to 12 cover beams roughly across Z (angZ between Degrees80 and
					// Degrees100). They are split by the signs of their X and Y components, +X
					// before −X and +Y before −Y.
					membersOrderTable.Add((9, "eighth", secondaryProfile));
				}
				else if (GeomOperation.IsGreater(angX, Degrees5, angleTolerance) && GeomOperation.IsLess(angX, Degrees80, angleTolerance) &&
						 GeomOperation.IsGreater(angYo, Angle10Degrees, angleTolerance) && GeomOperation.IsLess(angYo, Angle85Degrees, angleTolerance) &&
						 GeomOperation.IsGreater(angZ, Degrees80, angleTolerance) && GeomOperation.IsLess(angZ, Degrees100, angleTolerance))
				{
					membersOrderTable.Add((10, "nineth", secondaryProfile));
				}

				else if (GeomOperation.IsGreater(angXo, Degrees5, angleTolerance) && GeomOperation.IsLess(angXo, Degrees80, angleTolerance) &&
						 GeomOperation.IsGreater(angY, Angle10Degrees, angleTolerance) && GeomOperation.IsLess(angY, Angle85Degrees, angleTolerance) &&
						 GeomOperation.IsGreater(angZ, Degrees80, angleTolerance) && GeomOperation.IsLess(angZ, Degrees100, angleTolerance))
				{
					// The reversed X angle replaces angX here, so these branches catch beams
					// leaning toward −X.
					membersOrderTable.Add((11, "tenth", secondaryProfile));
				}

				else if (GeomOperation.IsGreater(angXo, Degrees5, angleTolerance) && GeomOperation.IsLess(angXo, Degrees80, angleTolerance) &&
						 GeomOperation.IsGreater(angYo, Angle10Degrees, angleTolerance) && GeomOperation.IsLess(angYo, Angle85Degrees, angleTolerance) &&
						 GeomOperation.IsGreater(angZ, Degrees80, angleTolerance) && GeomOperation.IsLess(angZ, Degrees100, angleTolerance))
				{
					membersOrderTable.Add((12, "eleventh", secondaryProfile));
				}
				else if (GeomOperation.IsGreater(angX, Degrees5, angleTolerance) && GeomOperation.IsLess(angX, Degrees80, angleTolerance) &&
						 GeomOperation.IsGreater(angY, Degrees80, angleTolerance) && GeomOperation.IsLess(angY, Degrees100, angleTolerance) &&
						 GeomOperation.IsGreater(angZ, Angle10Degrees, angleTolerance) && GeomOperation.IsLessOrEqual(angZ, Angle85Degrees, angleTolerance))
				{
					// Orders 13 to 16 cover beams roughly across Y, split by the signs of their X
					// and Z components. This branch alone uses an inclusive upper bound on angZ.
					membersOrderTable.Add((13, "twelfth", secondaryProfile));
				}
				else if (GeomOperation.IsGreater(angX, Degrees5, angleTolerance) && GeomOperation.IsLess(angX, Degrees80, angleTolerance) &&
						 GeomOperation.IsGreater(angY, Degrees80, angleTolerance) && GeomOperation.IsLess(angY, Degrees100, angleTolerance) &&
						 GeomOperation.IsGreater(angZo, Angle10Degrees, angleTolerance) && GeomOperation.IsLess(angZo, Angle85Degrees, angleTolerance))
				{
					membersOrderTable.Add((14, "thirteenth", secondaryProfile));
				}

				else if (GeomOperation.IsGreater(angXo, Degrees5, angleTolerance) && GeomOperation.IsLess(angXo, Degrees80, angleTolerance) &&
						 GeomOperation.IsGreater(angY, Degrees80, angleTolerance) && GeomOperation.IsLess(angY, Degrees100, angleTolerance) &&
						 GeomOperation.IsGreater(angZ, Angle10Degrees, angleTolerance) && GeomOperation.IsLess(angZ, Angle85Degrees, angleTolerance))
				{
					// −X with +Z. The next branch covers −X with −Z, and its key text repeats one
					// used earlier, so only the number tells the two apart.
					membersOrderTable.Add((15, "fourtheenth", secondaryProfile));
				}
				else if (GeomOperation.IsGreater(angXo, Degrees5, angleTolerance) && GeomOperation.IsLess(angXo, Degrees80, angleTolerance) &&
						 GeomOperation.IsGreater(angY, Degrees80, angleTolerance) && GeomOperation.IsLess(angY, Degrees100, angleTolerance) &&
						 GeomOperation.IsGreater(angZo, Angle10Degrees, angleTolerance) && GeomOperation.IsLess(angZo, Angle85Degrees, angleTolerance))
				{
					membersOrderTable.Add((16, "eleventh", secondaryProfile));
				}

				//3th ordering priority
				else if (GeomOperation.IsGreater(angX, Degrees5, angleTolerance) && GeomOperation.IsLess(angX, Degrees80, angleTolerance) &&
						 GeomOperation.IsGreater(angY, Angle10Degrees, angleTolerance) && GeomOperation.IsLess(angY, Degrees80, angleTolerance) &&
						 GeomOperation.IsGreater(angZ, Angle10Degrees, angleTolerance) && GeomOperation.IsLess(angZ, Degrees80, angleTolerance))
				{
					// Third group, orders 17 to 24: beams oblique to all three axes, split into
					// eight sign combinations, X before −X, then Y before −Y, then Z before −Z.
					// Example: direction (1,1,1)/√3 gives every dot ≈ 0.57735, so angX = angY =
					// angZ ≈ 0.9553 rad, and these are the windows tested first.
					membersOrderTable.Add((17, "sixtheenth", secondaryProfile));
				}
				else if (GeomOperation.IsGreater(angX, Degrees5, angleTolerance) && GeomOperation.IsLess(angX, Degrees80, angleTolerance) &&
						 GeomOperation.IsGreater(angY, Angle10Degrees, angleTolerance) && GeomOperation.IsLess(angY, Degrees80, angleTolerance) &&
						 GeomOperation.IsGreater(angZo, Angle10Degrees, angleTolerance) && GeomOperation.IsLess(angZo, Degrees80, angleTolerance))
				{
					membersOrderTable.Add((18, "seventeenth", secondaryProfile));
				}
				else if (GeomOperation.IsGreater(angX, Degrees5, angleTolerance) && GeomOperation.IsLess(angX, Degrees80, angleTolerance) &&
						 GeomOperation.IsGreater(angYo, Angle10Degrees, angleTolerance) && GeomOperation.IsLess(angYo, Degrees80, angleTolerance) &&
						 GeomOperation.IsGreater(angZ, Angle10Degrees, angleTolerance) && GeomOperation.IsLess(angZ, Degrees80, angleTolerance))
				{
					membersOrderTable.Add((19, "eighteenth", secondaryProfile));
				}

				else if (GeomOperation.IsGreater(angX, Degrees5, angleTolerance) && GeomOperation.IsLess(angX, Degrees80, angleTolerance) &&
						 GeomOperation.IsGreater(angYo, Angle10Degrees, angleTolerance) && GeomOperation.IsLess(angYo, Degrees80, angleTolerance) &&
						 GeomOperation.IsGreater(angZo, Angle10Degrees, angleTolerance) && GeomOperation.IsLess(angZo, Degrees80, angleTolerance))
				{
					// Last of the +X sets: it leans toward −Y and −Z.
					membersOrderTable.Add((20, "nineteen", secondaryProfile));
				}
				else if (GeomOperation.IsGreater(angXo, Degrees5, angleTolerance) && GeomOperation.IsLess(angXo, Degrees80, angleTolerance) &&
						 GeomOperation.IsGreater(angY, Angle10Degrees, angleTolerance) && GeomOperation.IsLess(angY, Degrees80, angleTolerance) &&
						 GeomOperation.IsGreater(angZ, Angle10Degrees, angleTolerance) && GeomOperation.IsLess(angZ, Degrees80, angleTolerance))
				{
					// Orders 21 to 24 repeat the four Y/Z sign pairs for beams leaning toward −X.
					membersOrderTable.Add((21, "twentieth", secondaryProfile));
				}
				else if (GeomOperation.IsGreater(angXo, Degrees5, angleTolerance) && GeomOperation.IsLess(angXo, Degrees80, angleTolerance) &&
						 GeomOperation.IsGreater(angY, Angle10Degrees, angleTolerance) && GeomOperation.IsLess(angY, Degrees80, angleTolerance) &&
						 GeomOperation.IsGreater(angZo, Angle10Degrees, angleTolerance) && GeomOperation.IsLess(angZo, Degrees80, angleTolerance))
				{
					membersOrderTable.Add((22, "twenty one", secondaryProfile));
				}


				else if (GeomOperation.IsGreater(angXo, Degrees5, angleTolerance) && GeomOperation.IsLess(angXo, Degrees80, angleTolerance) &&
						 GeomOperation.IsGreater(angYo, Angle10Degrees, angleTolerance) && GeomOperation.IsLess(angYo, Degrees80, angleTolerance) &&
						 GeomOperation.IsGreater(angZ, Angle10Degrees, angleTolerance) && GeomOperation.IsLess(angZ, Degrees80, angleTolerance))
				{
					membersOrderTable.Add((23, "twentiethine", secondaryProfile));
				}
				else if (GeomOperation.IsGreater(angXo, Degrees5, angleTolerance) && GeomOperation.IsLess(angXo, Degrees80, angleTolerance) &&
						 GeomOperation.IsGreater(angYo, Angle10Degrees, angleTolerance) && GeomOperation.IsLess(angYo, Degrees80, angleTolerance) &&
						 GeomOperation.IsGreater(angZo, Angle10Degrees, angleTolerance) && GeomOperation.IsLess(angZo, Degrees80, angleTolerance))
				{
					// Leans toward −X, −Y and −Z. A beam that fails this test and all earlier
					// ones, such as one whose angles fall between the windows, is added to no
					// entry.
					membersOrderTable.Add((24, "twentithree", secondaryProfile));
				}
			}

			// The caller gets one entry per classified beam, in input order. Order numbers can
			// repeat, since both first-group X branches share 0, and several beams may fall in the
			// same class.
			return membersOrderTable;
		}
	}
}
