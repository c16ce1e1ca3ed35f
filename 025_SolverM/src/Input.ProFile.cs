/*
 * Builds the solver input text files of the ".PRO" family for one or more analysis tasks. Each
 * file is built as a list of keyword lines, each line ending in a line break, and is registered
 * through Files.AddFile. CreateProFile first sets how many tasks to process from the merge type.
 * For each analysis task it then picks one of three builders: a spectral one that reuses the modal
 * analysis's generated file and may add a companion "__AccTors" file, a fixed header for modal
 * time analyses, or a general builder that writes a shared header and switches on the settings
 * type. Afterwards it adds or patches common tail lines and saves the list under the task name,
 * with extra copies depending on the merge mode. Line order matters, because later steps find and
 * overwrite lines by a recorded index or by prefix.
 */
using static SolverM.MinorTask;
using Newtonsoft.Json;
using SolverMc;
using static SolverMc.AnalysesInfo;
using static SolverMc.Functions;
using SolverMi;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using static SolverM.VelkaData;
using static SolverM.VelkaData.StructureModification;
using static SolverM.VelkaData.TimeAnalysis;
using static SolverM.VelkaData.StructureModification.MemberModification;

namespace SolverM
{
	/// <summary>
	///Třída představující soubor input .PRO
	/// </summary>
	public partial class Input
	{

		/// <summary>
		/// Builds and registers one input list per processed task. It throws, after an optional
		/// message box, for tasks that are not AnalysisTask and for unknown settings, geometric
		/// nonlinearity or nonlinear method values. neprHack only adds a START line when the list
		/// has none.
		/// </summary>
		public void CreateProFile(VelkaData VD, List<VelkaData.Task> task, TaskInfo taskInfo, bool neprHack = false)//private
		{
			// Number of loop passes. In Probat mode every task gets its own list; in Lin mode and
			// any other mode only task[0] is built, and in Lin mode its list is later reused for
			// the other tasks' file names.
			int pocet_task;
			switch (taskInfo.analysisMergeType)
			{
				case TaskInfo.e_merge_type.Probat:
					pocet_task = task.Count;
					break;

				case TaskInfo.e_merge_type.Lin:
					pocet_task = 1;
					break;

				default:
					pocet_task = 1;
					break;
			}

			// The batch file is created before any per-task file, and only in Probat mode.
			if (taskInfo.analysisMergeType == TaskInfo.e_merge_type.Probat)
			{
				CreateProBatFile(VD, task, taskInfo);
			}

			// k indexes task directly, so in Probat mode every entry of task is processed in list
			// order.
			for (int k = 0; k < pocet_task; k++)
			{

				// Suffix used only on the modal EIGEN line: ", REDUCT" for ImprovedReducedSystem,
				// ", ELIM" for ReductionMassToNode, and empty when there is no reduction or
				// another type.
				string structure_mode;
				structure_mode = string.Empty;

				List<string> IN = new List<string>();
				// Default VOLBY text. Later Replace calls search the recorded VOLBY entry for this
				// same variable's text, so writing and replacing stay in step as long as both use
				// volby.
				string volby = "VOLBY = FFFFFFFFFF";
				// Prefix of the CALCULATION line. Later lookups use StartsWith on this exact text
				// to find that line again, so every CALCULATION line must be written through it.
				string calculation = "CALCULATION = ";

				// Only AnalysisTask entries are built; anything else goes to the final else branch
				// and throws.
				var aTask = task[k] as AnalysisTask;
				if (aTask != null)
				{
					if (aTask.analysis.reduction != null)
					{
						var reduction = aTask.analysis.reduction;
						if (reduction is ImprovedReducedSystem)
						{
							structure_mode = ", REDUCT";
						}
						else if (reduction is ReductionMassToNode)
						{
							structure_mode = ", ELIM";
						}
					}

					// A spectral analysis reuses the input written for the modal analysis it
					// depends on. The modal id is the first item of the first Spectral dependency;
					// when there is no such dependency the method throws.
					if (aTask.analysis.type == analysis_type.Spectral)
					{
						var sdLdx = aTask.analysis.dependency.FindIndex(x => x.typ == Dependency.type.Spectral);
						if (sdLdx < 0)
						{
							throw new Exception("Missing Spectral Dependency");
						}

						var modalanalysisid = aTask.analysis.dependency[sdLdx].analysisId.First().Item1;

						// The modal file name is the task name, ".PRO" and the modal id formatted
						// with nDigitsFormat, the same pattern used further down when each
						// analysis's own file is registered.
						var modalAnalysisFileName = taskInfo.name + ".PRO" + modalanalysisid.ToString(taskInfo.nDigitsFormat);



						var modalAnalysisPath = Path.Combine(taskInfo.WorkingFolder, modalAnalysisFileName);


						// When the modal file does not exist, IN stays empty, and the spectral
						// file then holds only what the common steps after this branch add.
						if (File.Exists(modalAnalysisPath))
						{
							IN = new List<string>(File.ReadAllLines(modalAnalysisPath, new UTF8Encoding(false)));

							// Only the first line containing CALCULATION is changed to SPECTRAL;
							// the rest of the modal input is kept unchanged.
							for (int l = 0; l < IN.Count; l++)
							{
								if (IN[l].Contains("CALCULATION"))
								{
									IN[l] = calculation + "SPECTRAL";
									break;
								}
							}

							IN.Add("FD_CASE = " + aTask.analysis.id);
							IN.Add("FD_SEISM_VER = 2011");

							// File.ReadAllLines removes line endings. This loop puts them back so
							// every entry matches the rule that IN items end in a line break, and
							// the two lines just added are included.
							for (int i = 0; i < IN.Count; i++)
							{
								IN[i] += Environment.NewLine;
							}
						}

						
						// Direct cast: settings of any other type throw InvalidCastException here.
						var spSet = (SpectralAnalysis)aTask.analysis.settings;

						// The companion AccTors input is built only when eccentricity or residual
						// terms are requested. It needs the increment count from the modal
						// analysis's stored info, and a failed load throws.
						if (spSet.Eccentricity != null || spSet.Method.Residual)
						{
							if(AnInfo.TryLoadAnInfo(taskInfo.RootWorkingFolder, e_type.Analysis, taskInfo.name, (int)modalanalysisid, out var info, false))
							{
								// Sets the number of CASE values for the AccTors file:
								// eccentricity only gives the increment count, residual only gives
								// 1, and both give the increment count + 2. For example, an
								// increment count of 3 with both options yields CASE = 1, 2, 3, 4,
								// 5.
								int waccWvelMode = 0;
								
								if (spSet.Eccentricity != null && !spSet.Method.Residual)
								{
									waccWvelMode = info.GetIncrNum(taskInfo.nDigitsFormat);
								}
								else if (spSet.Eccentricity == null && spSet.Method.Residual)
								{
									waccWvelMode = 1;
								}
								else if (spSet.Eccentricity != null && spSet.Method.Residual)
								{
									waccWvelMode = info.GetIncrNum(taskInfo.nDigitsFormat) + 2;
								}

								// Separate linear input, registered as "<name>.PRO__AccTors". It
								// repeats the general header and runs cases 1..waccWvelMode under
								// LCOMB set to the spectral analysis id.
								List<string> ACC_TORS = new List<string>();
								ACC_TORS.Add("SOLVER_MANAGER = 1" + Environment.NewLine);
								if (!string.IsNullOrEmpty(VD.globalStructureSettings.project_name))
								{
									ACC_TORS.Add("PROJ_NAME = " + VD.globalStructureSettings.project_name + Environment.NewLine);
								}
								ACC_TORS.Add("SPRUT_RESULT = NEW" + Environment.NewLine);
								ACC_TORS.Add("SYSTEM = " + taskInfo.GetSystemProString() + Environment.NewLine);
								ACC_TORS.Add("ULOHA = " + VD.name + Environment.NewLine);
								ACC_TORS.Add("MODEL = " + VD.globalStructureSettings.NumModel() + Environment.NewLine);
								ACC_TORS.Add(GlobalStructureSettings.GetNexxDofString(VD.globalStructureSettings.model_real) + Environment.NewLine);
								ACC_TORS.Add("AXIS_Z = " + VD.globalStructureSettings.AxisZ() + Environment.NewLine);
								ACC_TORS.Add("AXIS_LOCAL_Z = " + VD.globalStructureSettings.AxisLocalZ() + Environment.NewLine);
								int index = ACC_TORS.Count;
								ACC_TORS.Add(volby + Environment.NewLine);
								ACC_TORS.Add("VYPOCET = FFFFTTTTTTTTTF" + Environment.NewLine);
								ACC_TORS.Add("NDIGITS = " + VD.globalStructureSettings.nDigits + Environment.NewLine);
								ACC_TORS.Add("UNILATERAL = YES" + Environment.NewLine);
								if (VD.solids.Linear)
								{
									ACC_TORS.Add("SOLID = LINEAR" + Environment.NewLine);
								}
								ACC_TORS.Add("SOLVER = DIRECT" + Environment.NewLine);
								ACC_TORS.Add("MFFORM = NODAL" + Environment.NewLine);
								ACC_TORS.Add(calculation + "LINEAR" + Environment.NewLine);
								ACC_TORS.Add("LCOMB = " + aTask.analysis.id + Environment.NewLine);

								var stringProValuesACCTOR = new StringProValues("CASE = ", 79);
								for (int i = 1; i <= waccWvelMode; i++)
								{
									stringProValuesACCTOR.AddValue(i.ToString());
								}

								ACC_TORS.Add(stringProValuesACCTOR.ToString() + Environment.NewLine);

								// Residual mode also asks for velocity and acceleration result
								// output.
								if (spSet.Method.Residual)
								{
									ACC_TORS.Add("FILE_RES_FORMAT = WVEL, WACC" + Environment.NewLine);
								}

								Files.AddFile(new FilesMy.File(taskInfo.name + ".PRO__AccTors", ACC_TORS)); 

							}
							else
							{
								throw new Exception("Problem with reading info from analysis "+ modalanalysisid + "!");
							}

						}
					}
					else if (aTask.analysis.type == analysis_type.Time && aTask.analysis.settings is ModalTimeAnalysis)
					{
						// Modal time analyses get this fixed header instead of the general
						// builder, and skip the settings switch entirely.
						IN.Add("SOLVER_MANAGER = 1" + Environment.NewLine);
						IN.Add("SYSTEM = " + taskInfo.GetSystemProString() + Environment.NewLine);
						IN.Add("ULOHA = " + VD.name + Environment.NewLine);
						IN.Add("MODEL = " + VD.globalStructureSettings.NumModel() + Environment.NewLine);
						IN.Add("VOLBY = FFFTFFFFFF" + Environment.NewLine);
						IN.Add("VYPOCET = FFFFFFTTFFFFFF" + Environment.NewLine);
						IN.Add("SOLVER = DIRECT" + Environment.NewLine);
						IN.Add("MFFORM = NODAL" + Environment.NewLine);
						IN.Add("AXIS_Z = " + VD.globalStructureSettings.AxisZ() + Environment.NewLine);
						IN.Add("AXIS_LOCAL_Z = " + VD.globalStructureSettings.AxisLocalZ() + Environment.NewLine);
						IN.Add("NDIGITS = " + VD.globalStructureSettings.nDigits + Environment.NewLine);
						IN.Add("FD_CASE = " + aTask.analysis.id + Environment.NewLine);
						IN.Add("SPRUT_RESULT = NEW" + Environment.NewLine);
						IN.Add("CALCULATION = LIN_MODAL" + Environment.NewLine);
						IN.Add("RF-DYNAM = YES" + Environment.NewLine);
						IN.Add("FILE_RES_FORMAT = WDEF, WREA, WSTR, WVEL, WACC" + Environment.NewLine);
						// CASE numbers are a running count of TimeLoads entries, not list
						// positions. For example, loads [TimeLoads, other, TimeLoads] give CASE =
						// 1, 2.
						int nTimeLoads = 0;
						var stringProValues = new StringProValues("CASE = ", 79);
						foreach (var load in aTask.analysis.loads)
						{
							if (load is TimeLoads)
							{
								nTimeLoads++;
								stringProValues.AddValue(nTimeLoads);
							}
						}
						IN.Add(stringProValues + Environment.NewLine);
						IN.Add("GENERAL_DYNAM = YES" + Environment.NewLine);
					}
					else
					{
						// General builder: the lines up to AXIS_LOCAL_Z are common to static,
						// modal, stability and time settings.
						IN.Add("SOLVER_MANAGER = 1" + Environment.NewLine);
						if (!string.IsNullOrEmpty(VD.globalStructureSettings.project_name))
						{
							IN.Add("PROJ_NAME = " + VD.globalStructureSettings.project_name + Environment.NewLine);
						}

						IN.Add("SPRUT_RESULT = NEW" + Environment.NewLine);
						IN.Add("SYSTEM = " + taskInfo.GetSystemProString() + Environment.NewLine);
						IN.Add("ULOHA = " + VD.name + Environment.NewLine);
						IN.Add("MODEL = " + VD.globalStructureSettings.NumModel() + Environment.NewLine);
						if (VD.globalStructureSettings.parameter_distribution != null)
						{
							IN.Add("HANGNODES = " + VD.globalStructureSettings.parameter_distribution + Environment.NewLine);
						}

						IN.Add(GlobalStructureSettings.GetNexxDofString(VD.globalStructureSettings.model_real) + Environment.NewLine);
						IN.Add("AXIS_Z = " + VD.globalStructureSettings.AxisZ() + Environment.NewLine);
						IN.Add("AXIS_LOCAL_Z = " + VD.globalStructureSettings.AxisLocalZ() + Environment.NewLine);

						// Index the VOLBY line will occupy. Modal, linear stability and nonlinear
						// stability settings overwrite the entry at this index later, so nothing
						// may be inserted at or before it in the meantime.
						int pocet_volby = IN.Count;

						IN.Add(volby + Environment.NewLine);
						// Linear stability settings use a VYPOCET string that differs from the
						// default in one position.
						if (aTask.analysis.type == analysis_type.Stability && aTask.analysis.settings is LinearStabilityAnalysis)
						{
							IN.Add("VYPOCET = FFFFTTTFTTTTTF" + Environment.NewLine);
						}
						else
						{
							IN.Add("VYPOCET = FFFFTTTTTTTTTF" + Environment.NewLine);
						}

						IN.Add("NDIGITS = " + VD.globalStructureSettings.nDigits + Environment.NewLine);
						IN.Add("UNILATERAL = YES" + Environment.NewLine);
						if (VD.solids.Linear)
						{
							IN.Add("SOLID = LINEAR" + Environment.NewLine);
						}

						// NaN marks an unset factor. If either factor is set, the missing one
						// falls back to 1.0; for example, linear 0.5 with nonlinear unset writes
						// "PLANE_PS =  0.5, 1.0".
						if (!double.IsNaN(VD.surfaces.surface_PS_linear) || !double.IsNaN(VD.surfaces.surface_PS_nonlinear))
						{
							string plane_ps = "PLANE_PS =  ";
							if (double.IsNaN(VD.surfaces.surface_PS_linear))
							{
								plane_ps += "1.0, ";
							}
							else
							{
								plane_ps += VD.surfaces.surface_PS_linear + ", ";
							}

							if (double.IsNaN(VD.surfaces.surface_PS_nonlinear))
							{
								plane_ps += "1.0";
							}
							else
							{
								plane_ps += VD.surfaces.surface_PS_nonlinear;
							}

							IN.Add(plane_ps + Environment.NewLine);
						}

						// Same pattern for solids, plus a SOLID = ESF line, with 1.2e+6 as the
						// nonlinear fallback. The formats give one to three decimals, for example
						// 2 becomes "2.0" and 1500000 becomes "1.5e+6".
						if (!double.IsNaN(VD.solids.solid_PS_linear) || !double.IsNaN(VD.solids.solid_PS_nonlinear))
						{
							IN.Add("SOLID = ESF" + Environment.NewLine);
							var solid_ps = "SOLID_PS = ";
							if (double.IsNaN(VD.solids.solid_PS_linear))
							{
								solid_ps += "1.0, ";
							}
							else
							{
								solid_ps += VD.solids.solid_PS_linear.ToString("0.0##") + ", ";
							}

							if (double.IsNaN(VD.solids.solid_PS_nonlinear))
							{
								solid_ps += "1.2e+6";
							}
							else
							{
								solid_ps += VD.solids.solid_PS_nonlinear.ToString("0.0##e+0");
							}

							IN.Add(solid_ps + Environment.NewLine);
						}


						IN.Add((VD.members.consider_stress_stiffness_for_rigid_members ?
							"BEAM = RIGID_KG_YES"
							: "BEAM = RIGID_KG_NO")
							+ Environment.NewLine);

						if (aTask.analysis.calculateCuttingPatterns)
						{
							IN.Add("CUT_PATT=YES" + Environment.NewLine);
							IN.Add("PLANE=MEMACTCOM" + Environment.NewLine);
						}

						(bool nonlinearHinges, bool plasticHinges) hinges = (false, false);


						#region "Member Reduction"


						// Member modification code: the structure-wide reduction code is used when
						// member_reduction has entries. Otherwise static settings may supply their
						// own members_code further down.
						MemberModification.Code membersModificationCode = null;      // nastaveni spolecna pro celou analyzu (langwich.pro) 
						
						if (VD.members.member_reduction.Count > 0)
						{
							membersModificationCode = VD.members.members_reduction_code;
						}

						// Unit-load analyses wrap ordinary static settings. The switch works on
						// the inner settings, while the outer type is checked again later to pick
						// the CASE list.
						AnalysisSettings analysis_settings = aTask.analysis.settings;
						if (aTask.analysis.settings is StaticAnalysisUnitLoad settings2)
						{
							analysis_settings = settings2.settings;
						}

						switch (analysis_settings)
						{
							case StaticAnalysisSettings settings:
								// NORDF is appended when hanging_nodes_svar has entries. NOCONSING
								// is appended only when the master modification exists and
								// disables singularity control.
								IN.Add("SOLVER = "
								+ EnumToPro.GetProString(settings.numerical_solver)
								+ (VD.contacts.hanging_nodes_svar.Count > 0 ? ", NORDF" : "")
								+ (settings.master_modification?.deactivate_singularity_control == true ? ", NOCONSING" : "")
								+ Environment.NewLine);


								if (settings.sing_eps != null)
								{
									IN.Add("EPS_SING = " + settings.sing_eps + Environment.NewLine);


								}
								if (settings.sing_ratio != null)
								{
									IN.Add("SING_RATIO = " + settings.sing_ratio + Environment.NewLine);

								}

								if (settings.precision != null)
								{
									IN.Add("PRECISION = " + settings.precision + Environment.NewLine);

								}

								if (settings.robustness != null)
								{
									IN.Add("ROBUSTNESS = " + settings.robustness + Environment.NewLine);
								}


								// Collects the FILE_RES_FORMAT options joined by ", ". The line is
								// written only when at least one option was chosen.
								var fileRes = (IN.Count(), string.Empty);


								if (settings.save_each_increment)
								{
									fileRes.Item2 += ((fileRes.Item2 == string.Empty) ? "" : ", ") + "LOAD_STEP";
								}

								if (settings.write_results_for_singular_system)
								{
									fileRes.Item2 += ((fileRes.Item2 == string.Empty) ? "" : ", ") + "WRES_SING";
								}

								if (!string.IsNullOrWhiteSpace(fileRes.Item2))
								{
									IN.Add("FILE_RES_FORMAT = " + fileRes.Item2 + Environment.NewLine);
								}

								if (membersModificationCode == null && settings.members_code != null)
								{
									membersModificationCode = settings.members_code;
								}


								// Item1 is the insertion index for the METHOD line, taken now,
								// before any CALCULATION line is added. Item2 gathers the option
								// text across the following switches, and each addition puts ", "
								// in front only when text already exists.
								var methodMetod = (IN.Count(), string.Empty);


								switch (settings.geometric_nonlinearity)
								{
									// Large deformations add NEWTON, NGEOM and SSTIF, and write a
									// nonlinear or nonlinear-stability calculation on the analysis
									// id with coefficient 1.
									case geometric_nonlinearity.LargeDeformations:

										methodMetod.Item2 += ((methodMetod.Item2 == string.Empty) ? "" : ", ") + "NEWTON";

										if (settings is NonlinearStabilityAnalysis)
										{
											IN.Add(calculation+"NONLIN_STABILITY" + Environment.NewLine);
										}
										else
										{
											IN.Add(calculation + "NONLINEAR" + Environment.NewLine);
										}
										IN.Add("NCOMB = " + aTask.analysis.id + Environment.NewLine);
										IN.Add("NCASE = " + aTask.analysis.id + Environment.NewLine);
										IN.Add("NCOEF = " + 1 + Environment.NewLine);

										IN.Add(settings.ProIncrements() + Environment.NewLine);
										IN.Add(settings.ProIterations() + Environment.NewLine);
										IN.Add("BEAM_FORCES_TRANSFORMATION = YES" + Environment.NewLine);

										methodMetod.Item2 += ((methodMetod.Item2 == string.Empty) ? "" : ", ") + "NGEOM";

										methodMetod.Item2 += ((methodMetod.Item2 == string.Empty) ? "" : ", ") + "SSTIF";

										break;

									case geometric_nonlinearity.Linear:
										// Purely linear path: no physical nonlinearity and not a
										// nonlinear stability analysis. Any METHOD options
										// gathered here are dropped later, because the CALCULATION
										// line then contains LINEAR.
										if (!settings.Physical_nonlinearity() && !(settings is NonlinearStabilityAnalysis))
										{
											if (settings is NonlinearStabilityAnalysis)
											{
												IN.Add(calculation + "NONLIN_STABILITY" + Environment.NewLine);
											}
											else
											{
												IN.Add(calculation + "LINEAR" + Environment.NewLine);
											}
											var stringProValuesLin = new StringProValues("CASE = ", 79);


											// Unit load: LCOMB is the analysis id and CASE runs
											// from 1 to the number of loads. For example, three
											// loads give CASE = 1, 2, 3.
											if (aTask.analysis.settings is StaticAnalysisUnitLoad)
											{
												IN.Add("LCOMB = " + aTask.analysis.id + Environment.NewLine);

												for (int i = 0; i < aTask.analysis.loads.Count; i++)
												{

													stringProValuesLin.AddValue(i + 1);
												}
											}
											else
											{

												// Otherwise CASE lists the analysis id, plus the ids
												// of tasks 1..n-1 in Lin mode, sorted ascending. For
												// example, ids 7, 3 and 5 give CASE = 3, 5, 7.
												List<int> casesNumbers = new List<int>
											{
												aTask.analysis.id
											};

												if (taskInfo.analysisMergeType == TaskInfo.e_merge_type.Lin)
												{
													for (int i = 1; i < task.Count; i++)
													{
														casesNumbers.Add((int)task[i].GetAnalysisId());
													}



												}
												casesNumbers.Sort();
												for (int i = 0; i < casesNumbers.Count; i++)
												{
													stringProValuesLin.AddValue(casesNumbers[i]);
												}
											}
											IN.Add(stringProValuesLin.ToString() + Environment.NewLine);
											IN.Add(settings.ProIterations() + Environment.NewLine);

										}
										else
										{
											// Geometrically linear but physically nonlinear, or
											// nonlinear stability: NEWTON is added unless Picard
											// is selected.
											if (settings.nonlinear_method != nonlinear_method.Picard)
											{
												methodMetod.Item2 += ((methodMetod.Item2 == string.Empty) ? "" : ", ") + "NEWTON";
											}

											if (settings is NonlinearStabilityAnalysis)
											{
												IN.Add(calculation + "NONLIN_STABILITY" + Environment.NewLine);
											}
											else
											{
												IN.Add(calculation + "NONLINEAR" + Environment.NewLine);
											}
											IN.Add("NCOMB = " + aTask.analysis.id + Environment.NewLine);
											IN.Add("NCASE = " + aTask.analysis.id + Environment.NewLine);
											IN.Add("NCOEF = " + 1 + Environment.NewLine);

											IN.Add(settings.ProIncrements() + Environment.NewLine);
											IN.Add(settings.ProIterations() + Environment.NewLine);

											// For a linear-phase physical nonlinearity, ",
											// LIN_STAGES" is spliced in just before the line break
											// of the last CALCULATION line.
											if (settings.IsPhysicalNonlinearityLinPhase())
											{
												int calculationIndex = IN.FindLastIndex(x => x.StartsWith(calculation));
												if (calculationIndex > -1)
												{
													IN[calculationIndex] = IN[calculationIndex].Replace(Environment.NewLine, ", LIN_STAGES" + Environment.NewLine);
												}
											}


										}
										
										IN.Add("BEAM_FORCES_TRANSFORMATION = NO" + Environment.NewLine);

										break;

									case geometric_nonlinearity.SecondOrder:

										// Second order adds TIMOSHENKO for Picard and NEWTON for
										// every other method, and SSTIF in both cases.
										if (settings.nonlinear_method == nonlinear_method.Picard)
										{
											methodMetod.Item2 += ((methodMetod.Item2 == string.Empty) ? "" : ", ") + "TIMOSHENKO";

										}
										else
										{
											methodMetod.Item2 += ((methodMetod.Item2 == string.Empty) ? "" : ", ") + "NEWTON";
										}

										IN.Add(calculation + "NONLINEAR" + Environment.NewLine);
										IN.Add("NCOMB = " + aTask.analysis.id + Environment.NewLine);
										IN.Add("NCASE = " + aTask.analysis.id + Environment.NewLine);
										IN.Add("NCOEF = " + 1 + Environment.NewLine);

										IN.Add(settings.ProIncrements() + Environment.NewLine);
										IN.Add(settings.ProIterations() + Environment.NewLine);
										methodMetod.Item2 += ((methodMetod.Item2 == string.Empty) ? "" : ", ") + "SSTIF";


										// The partial second-order selection is written with the
										// same formatter used for modal masses.
										if (settings.partial_second_order != null)
										{
											IN.Add("BEAM_FORCES_TRANSFORMATION = YES" + Environment.NewLine);
											IN.Add("PARTIAL = " + ModalAnalysis.GetMassProString(settings.partial_second_order) + Environment.NewLine);
										}
										else
										{
											IN.Add("BEAM_FORCES_TRANSFORMATION = NO" + Environment.NewLine);
										}

										break;

									default:
										if (taskInfo.ShowMsgBox())
										{
											MessageBox.Show("Unknown geometric nonlinearity!!! " + JsonConvert.SerializeObject(settings.geometric_nonlinearity, Formatting.None));
										}

										throw new Exception("Unknown geometric nonlinearity!!! " + JsonConvert.SerializeObject(settings.geometric_nonlinearity, Formatting.None));
								}

								if (settings.plate_theory == plate_theory.Kirchhoff)
								{
									IN.Add("KIRCHHOFF = YES" + Environment.NewLine);
								}

								if (!settings.tension_stiffening)
								{
									IN.Add("TENSION_STIFFNESS = NO" + Environment.NewLine);
								}

								if (VD.contacts.contact_solid.Count > 0)
								{
									//Nastavení ve VF se zapisuje v sekci uloha, kdyz je nastaveno UCETOPORETEL, v programu pro nelin vypocty je to pouzito na vypocet mezi mesh contactu. Na linearni to vypocty neovlivni.
									IN.Add("CONTACT = YES" + Environment.NewLine);
								}


								// Each nonlinear method adds its own option to METHOD.
								// NewtonPicard uses picard_iterations, or iterations when that is
								// null. Picard with neither count set adds nothing.
								switch (settings.nonlinear_method)
								{
									case nonlinear_method.Newton:
										methodMetod.Item2 += ((methodMetod.Item2 == string.Empty) ? "" : ", ") + "PICARD[0]";
										break;

									case nonlinear_method.NewtonPicard:
										methodMetod.Item2 += ((methodMetod.Item2 == string.Empty) ? "" : ", ") + "PICARD[" + (settings.picard_iterations != null ? settings.picard_iterations : settings.iterations) + "]";
										break;

									case nonlinear_method.Picard:
										if (settings.picard_iterations != null)
										{
											methodMetod.Item2 += ((methodMetod.Item2 == string.Empty) ? "" : ", ") + "PICARD[" + settings.picard_iterations + "]";
										}
										else if (settings.iterations != null)
										{
											methodMetod.Item2 += ((methodMetod.Item2 == string.Empty) ? "" : ", ") + "PICARD[" + settings.iterations + "]";
										}

										break;

									case nonlinear_method.ModifiedNewton:
										methodMetod.Item2 += ((methodMetod.Item2 == string.Empty) ? "" : ", ") + "NROPT[1]";
										break;

									case nonlinear_method.TunedNewton:
										methodMetod.Item2 += ((methodMetod.Item2 == string.Empty) ? "" : ", ") + "NRMODI";
										break;

									// Dynamic relaxation writes its own lines instead of a METHOD
									// option. When 3D elements exist (elem3d.count is not zero),
									// the time-step ratio is multiplied by 0.2, so 1.0 becomes
									// 0.2.
									case nonlinear_method.DynamicRelaxation:
										IN.Add("DYNRELAX = YES" + Environment.NewLine);
										if (settings.expl_timestep_ratio != null)
										{
											if (VD.mesh.elem3d.count != 0)
											{
												IN.Add("DYNRELAX_DTFACT = " + (settings.expl_timestep_ratio * 0.2) + Environment.NewLine);
											}
											else
											{
												IN.Add("DYNRELAX_DTFACT = " + settings.expl_timestep_ratio + Environment.NewLine);
											}

										}

										IN.Add("DYNRELAX_ALFA = 10.0" + Environment.NewLine);
										if (VD.contacts.d_contact.Any())
										{
											IN.Add("CONTACT = NO,H" + Environment.NewLine);
										}

										break;

									default:
										if (taskInfo.ShowMsgBox())
										{
											MessageBox.Show("Unknown nonlinear method!!! " + JsonConvert.SerializeObject(settings.nonlinear_method, Formatting.None));
										}

										throw new Exception("Unknown nonlinear method!!! " + JsonConvert.SerializeObject(settings.nonlinear_method, Formatting.None));
								}

								// Nonlinear stability overwrites the VOLBY entry at its recorded
								// index. It then adds COLLAPSE with the load factor increment, the
								// initial load factor and the refinement of the last increment, in
								// that order.
								if (aTask.analysis.settings is NonlinearStabilityAnalysis analysisNonlinearStability)
								{
									IN[pocet_volby] = IN[pocet_volby].Replace(volby, "VOLBY = FFTFFFFFTF");
									IN.Add("COLLAPSE = " + analysisNonlinearStability.load_factor_increment + ", " + analysisNonlinearStability.initial_load_factor + ", " + analysisNonlinearStability.refinement_of_last_increment + Environment.NewLine);
								}

								if (settings.form_finding != null)
								{
									IN.Add("FORM_FIND = YES" + Environment.NewLine);
									if (settings.form_finding.preliminary_form_finding)
									{
										IN.Add("FORM_FIND_GSM = YES" + Environment.NewLine);
									}

									IN.Add("FORM_FIND_ITER = " + settings.form_finding.iterations + Environment.NewLine);
									IN.Add("FORM_FIND_SPEED = " + settings.form_finding.speed_of_convergence + Environment.NewLine);
								}

								if (settings.force_finding)
								{
									IN.Add("FORCE_FIND = YES" + Environment.NewLine);

								}

								if (settings.mechanism)
								{
									IN.Add("MECHANISM = YES" + Environment.NewLine);
								}

								if (aTask.analysis.timeDependent != null)
								{
									var timeDependent = aTask.analysis.timeDependent;

									// RHEOLOGICAL lists the start time, end time and time
									// increments, followed by a fixed 0.
									IN.Add("RHEOLOGICAL= " + timeDependent.time_start + ", " + timeDependent.time_end + ", "
										+ settings.ProTimeIncrements() + ", 0" + Environment.NewLine);
								}

								IN.AddRange(Reactivation_members.WriteReactivation(settings.Physical_nonlinearity(), settings.reactivation_member));

								if (VD.contacts.nonlinearHinges)
								{
									hinges.nonlinearHinges = true;
								}

								// PHYSICAL is written when any of these hold: nonlinear FEM
								// materials exist, IsMaso is true, a section method is set, or the
								// analysis is time dependent and visco parameters exist. The
								// suffix comes from member_section_method_type.
								if (VD.materials.material_FemPnLin.Count != 0 || VD.IsMaso() || VD.materials.Section_method != VelkaData.Materials.member_section_method.None
									|| (aTask.analysis.timeDependent != null && VD.materialViscoParameters.material_visco_parameter.Count > 0))
								{
									IN.Add("PHYSICAL = YES" + VD.materials.member_section_method_type() + Environment.NewLine);
								}

								if (settings.limitValue != null)
								{
									IN.Add(settings.limitValue.GetProString() + Environment.NewLine);
								}

								// In Probat mode each static file points to the first task's
								// analysis id, but only when that id is an int.
								if (taskInfo.analysisMergeType == TaskInfo.e_merge_type.Probat && task[0].GetAnalysisId() is int id_main)
								{
									IN.Add("CALC_BATCH = " + id_main + Environment.NewLine);
								}

								if (VD.globalStructureSettings.use_lagrange_multipliers)
								{
									IN.Add("LAGRANGE = CONSTR, CONTACT, BEAM, COUPLING, PULLEY" + Environment.NewLine);
								}

								// Newton adds LJAPUN, with [0] unless the deformation rate
								// criterion is on. Traced for large deformations with Newton and
								// no criterion, the result is "METHOD = NEWTON, NGEOM, SSTIF,
								// PICARD[0], LJAPUN[0]".
								if (settings.nonlinear_method == nonlinear_method.Newton)
								{
									methodMetod.Item2 += ((methodMetod.Item2 == string.Empty) ? "" : ", ") + "LJAPUN" + (settings.deformation_rate_criterion ? "" : "[0]");
								}

								// METHOD is written only when the first CALCULATION line has no
								// standalone LINEAR token. Splitting on spaces, "=", "," and line
								// breaks keeps tokens such as NONLINEAR or LIN_STABILITY from
								// matching.
								if (!string.IsNullOrEmpty(methodMetod.Item2))
								{
									int calculationIndex = IN.FindIndex(x => x.StartsWith(calculation));
									bool isLinear = calculationIndex > -1 && IN[calculationIndex].Split(new string[] { " ", "=", ",", Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).ToList().Contains("LINEAR");

									if (!isLinear)
									{
										var methodString = "METHOD = " + methodMetod.Item2 + Environment.NewLine;
										int length = 0;
										// When the master modification turns off stress stiffness
										// interaction, SSTIF is removed from the METHOD text,
										// together with a leading ", " where present, and "SSTIF =
										// NO" is appended at the end. length records how many
										// characters were removed.
										if (settings.master_modification?.deactivate_stress_stiffness_interaction == true)
										{
											length = methodString.Length;
											methodString = methodString.Replace(", SSTIF", "").Replace("SSTIF", "");
											length -= methodString.Length;
										}


										// Inserting at the index recorded before the CALCULATION
										// line places METHOD ahead of it. If no line was added
										// after that point, the line is appended instead.
										if (IN.Count <= methodMetod.Item1)
										{
											IN.Add(methodString);
										}
										else
										{
											IN.Insert(methodMetod.Item1, methodString);
										}

										if (length != 0 || settings.master_modification?.deactivate_stress_stiffness_interaction == true)
										{
											IN.Add("SSTIF = NO ! modifikace u nastaveni analyzy" + Environment.NewLine);
										}

									}
								}
								if (settings.dxf_coef != null)
								{
									IN.Add(string.Format("DXF_COEF = {0}{1}", settings.dxf_coef, Environment.NewLine));
								}
								
								break;

							case ModalAnalysis settings:
								// Modal settings replace the VOLBY flags and write an EIGEN
								// calculation with DCOMB. When no eigenvalue count is given, NFREQ
								// falls back to VD.GetNeq(true).
								IN.Add("SOLVER = " + EnumToPro.GetProString(settings.method) + Environment.NewLine);

								IN[pocet_volby] = IN[pocet_volby].Replace(volby, "VOLBY = FFFFTFFFFF");

								IN.Add(calculation + "EIGEN" + Environment.NewLine);
								IN.Add("DCOMB = " + aTask.analysis.id + Environment.NewLine);
								if (settings.number_of_eigenvalues != null)
								{
									IN.Add("NFREQ = " + settings.number_of_eigenvalues + Environment.NewLine);
								}
								else
								{
									IN.Add("NFREQ = " + VD.GetNeq(true) + Environment.NewLine);
								}


								// Frequency limits in Hz become eigenvalues λ = (2πf)², and null
								// or non-positive limits are ignored. With a maximum, the minimum
								// defaults to 0; for example, 0 and 10 Hz give LAMBDA_SHIFT = 0,
								// about 3947.8. With only a minimum, FREQSHIFT is written instead.
								double? omega1 = null;
								double? omega2 = null;

								if (settings.minimum_frequency != null)
								{
									if (settings.minimum_frequency.Value > 0)
									{
										omega1 = settings.minimum_frequency;
									}
								}

								if (settings.maximum_frequency != null)
								{
									if (settings.maximum_frequency.Value > 0)
									{
										omega2 = settings.maximum_frequency;
									}
								}

								if (omega2 != null)
								{
									if (omega1 == null)
									{
										omega1 = 0;
									}

									IN.Add("LAMBDA_SHIFT = " +
										(Math.Pow(omega1.Value * 2 * Math.PI, 2)) + ", " +
										(Math.Pow(omega2.Value * 2 * Math.PI, 2)) + " ! " + omega1 + " Hz "
										+ omega2 + " Hz" + Environment.NewLine);
								}
								else if (omega1 != null)
								{
									IN.Add("FREQSHIFT = " + (Math.Pow(omega1.Value * 2 * Math.PI, 2)) +
										" ! " + omega1 + " Hz" + Environment.NewLine);
								}

								if (settings.GetEffectiveModalMassFactorProString(out string value))
								{
									IN.Add(value + Environment.NewLine);
								}

								IN.Add("MASS = " + ModalAnalysis.GetMassProString(settings.masses) + Environment.NewLine);
								// structure_mode is placed here, between the mass matrix type and
								// CALC_STRESS.
								IN.Add("EIGEN = " + EnumToPro.GetProString(settings.mass_mtrx_type) + structure_mode + ", CALC_STRESS" + Environment.NewLine);
								if (settings.mass_mtrx_type == VelkaData.mass_matrix_type.DiagonalAndTorsional)
								{
									IN.Add("MASS_TORSION = YES" + Environment.NewLine);
								}

								if (settings.min_eps != null)
								{
									IN.Add("EPS_MIN_INIT = " + settings.min_eps + ", PARTIAL" + Environment.NewLine);
								}

								if (settings.sing_eps != null)
								{
									IN.Add("EPS_SING = " + settings.sing_eps + Environment.NewLine);
								}

								if (settings.sing_ratio != null)
								{
									IN.Add("SING_RATIO = " + settings.sing_ratio + Environment.NewLine);
								}

								if (settings.precision != null)
								{
									IN.Add("PRECISION = " + settings.precision + Environment.NewLine);
								}

								if (VD.materials.material_FemPnLin.Count != 0 || VD.IsMaso() || VD.materials.Section_method != VelkaData.Materials.member_section_method.None
									|| (aTask.analysis.timeDependent != null && VD.materialViscoParameters.material_visco_parameter.Count > 0))
								{
									IN.Add("PHYSICAL = YES" + VD.materials.member_section_method_type() + Environment.NewLine);

								}

								break;

							case LinearStabilityAnalysis settings:
								IN.Add("SOLVER = " + EnumToPro.GetProString(settings.method) + Environment.NewLine);

								IN[pocet_volby] = IN[pocet_volby].Replace(volby, "VOLBY = FFTFFFFFFF");

								IN.Add(calculation + "LIN_STABILITY" + Environment.NewLine);
								IN.Add("SCOMB = " + aTask.analysis.id + Environment.NewLine);
								IN.Add("CASE = " + aTask.analysis.id + Environment.NewLine);
								// NFREQ is written even when number_of_eigenvalues is null; in
								// that case the text after "=" is empty.
								IN.Add("NFREQ = " + settings.number_of_eigenvalues + Environment.NewLine);

								if (settings.shift != null)
								{
									IN.Add("FREQSHIFT = " + settings.shift + Environment.NewLine);
								}

								if (settings.stress_mtrx_type == stress_matrix_type.Standard)
								{
									IN.Add("EIGEN = STANDARD" + Environment.NewLine);
								}
								if (settings.stress_mtrx_type == stress_matrix_type.DiagonalAndTorsional)
								{
									IN.Add("MASS_TORSION = YES" + Environment.NewLine);
								}
								if (settings.min_eps != null)
								{
									IN.Add("EPS_MIN_INIT = " + settings.min_eps + ", PARTIAL" + Environment.NewLine);
								}

								if (!settings.stress_stiffening)
								{
									IN.Add("TENSION_STIFFNESS = NO" + Environment.NewLine);
								}

								if (settings.instability_detection)
								{
									IN.Add("DET_NSTAB = YES" + Environment.NewLine);
								}

								IN.Add("PHYSICAL = YES" + Environment.NewLine);

								// Without instability detection, CALC_STRESS is added to the
								// existing EIGEN line, which exists only for the Standard stress
								// matrix, or is written as its own EIGEN line. The FILE_RES_FORMAT
								// line follows in both cases.
								if (!settings.instability_detection)
								{
									int index_eigen = IN.FindIndex(x => x.Replace(" ", "").StartsWith("EIGEN="));
									if (index_eigen > -1)
									{
										IN[index_eigen] = IN[index_eigen].Replace(Environment.NewLine, "") + ", CALC_STRESS" + Environment.NewLine;
									}
									else
									{
										IN.Add("EIGEN = CALC_STRESS" + Environment.NewLine);
									}

									IN.Add("FILE_RES_FORMAT = WDEF, WEIG, WENR" + Environment.NewLine);

								}


								break;

							// Time settings: each variant writes its CALCULATION kind, FD_CASE and
							// DCOMB on the analysis id, plus mass and mass matrix lines. The
							// nonlinear Newmark and explicit variants also add reactivation, hinge
							// and PHYSICAL handling, as the static branch does.
							case TimeAnalysis timeAnalysis:
								switch (timeAnalysis)
								{
									case ModalTimeAnalysis setting:
										IN.Add("FD_CASE = " + aTask.analysis.id + Environment.NewLine);
										IN.Add("GENERAL_DYNAM = YES" + Environment.NewLine);
										break;

									case NewmarkLinearAnalysis setting:
										if (setting.plate_theory == plate_theory.Kirchhoff)
										{
											IN.Add("KIRCHHOFF = YES" + Environment.NewLine);
										}

										IN.Add(calculation + "LIN_NEWMARK" + Environment.NewLine);
										IN.Add("FD_CASE = " + aTask.analysis.id + Environment.NewLine);
										IN.Add("DCOMB = " + aTask.analysis.id + Environment.NewLine);
										IN.Add("MASS = " + ModalAnalysis.GetMassProString(setting.masses) + Environment.NewLine);
										IN.Add("EIGEN = " + EnumToPro.GetProString(setting.mass_mtrx_type) + Environment.NewLine);
										if (setting.mass_mtrx_type == VelkaData.mass_matrix_type.DiagonalAndTorsional)
										{
											IN.Add("MASS_TORSION = YES" + Environment.NewLine);
										}
										IN.Add("FILE_RES_FORMAT = WDEF, WREA, WSTR, WVEL, WACC" + Environment.NewLine);

										break;

									case NewmarkNonlinearAnalysis setting:
										if (setting.plate_theory == plate_theory.Kirchhoff)
										{
											IN.Add("KIRCHHOFF = YES" + Environment.NewLine);
										}

										IN.Add(calculation + "NONLIN_NEWMARK" + Environment.NewLine);
										if (setting.iterations != null)
										{
											IN.Add("MAXITER = " + setting.iterations + Environment.NewLine);
										}
										IN.Add("FD_CASE = " + aTask.analysis.id + Environment.NewLine);
										IN.Add("DCOMB = " + aTask.analysis.id + Environment.NewLine);
										IN.Add("MASS = " + ModalAnalysis.GetMassProString(setting.masses) + Environment.NewLine);
										IN.Add("EIGEN = " + EnumToPro.GetProString(setting.mass_mtrx_type) + Environment.NewLine);
										if (setting.mass_mtrx_type == VelkaData.mass_matrix_type.DiagonalAndTorsional)
										{
											IN.Add("MASS_TORSION = YES" + Environment.NewLine);
										}
										IN.Add("FILE_RES_FORMAT = WDEF, WREA, WSTR, WVEL, WACC" + Environment.NewLine);

										if (setting.sing_eps != null)
										{
											IN.Add("EPS_SING = " + setting.sing_eps + Environment.NewLine);
										}

										if (setting.sing_ratio != null)
										{
											IN.Add("SING_RATIO = " + setting.sing_ratio + Environment.NewLine);
										}

										if (setting.precision != null)
										{
											IN.Add("PRECISION = " + setting.precision + Environment.NewLine);
										}

										if (setting.robustness != null)
										{
											IN.Add("ROBUSTNESS = " + setting.robustness + Environment.NewLine);
										}

										// Reactivation is always written with physical
										// nonlinearity set to true here, whatever the material
										// settings are.
										IN.AddRange(Reactivation_members.WriteReactivation(true, setting.reactivation_member));
										if (VD.contacts.nonlinearHinges)
										{
											hinges.nonlinearHinges = true;
										}

										if (VD.materials.material_FemPnLin.Count != 0 || VD.IsMaso() || VD.materials.Section_method != VelkaData.Materials.member_section_method.None
											|| (aTask.analysis.timeDependent != null && VD.materialViscoParameters.material_visco_parameter.Count > 0))
										{
											IN.Add("PHYSICAL = YES" + VD.materials.member_section_method_type() + Environment.NewLine);
										}

										IN.Add("BEAM_FORCES_TRANSFORMATION = YES" + Environment.NewLine);
										if (VD.globalStructureSettings.use_lagrange_multipliers)
										{
											IN.Add("LAGRANGE = CONSTR, CONTACT, BEAM, COUPLING, PULLEY" + Environment.NewLine);
										}
										break;

									case ExplicitAnalysis setting:
										if (setting.plate_theory == plate_theory.Kirchhoff)
										{
											IN.Add("KIRCHHOFF = YES" + Environment.NewLine);
										}

										IN.Add(calculation + "NONLIN_EXPLICIT" + Environment.NewLine);
										IN.Add("FD_CASE = " + aTask.analysis.id + Environment.NewLine);
										IN.Add("DCOMB = " + aTask.analysis.id + Environment.NewLine);
										IN.Add("MASS = " + ModalAnalysis.GetMassProString(setting.masses) + Environment.NewLine);
										IN.Add("EIGEN = " + EnumToPro.GetProString(setting.mass_mtrx_type) + Environment.NewLine);
										if (setting.mass_mtrx_type == VelkaData.mass_matrix_type.DiagonalAndTorsional)
										{
											IN.Add("MASS_TORSION = YES" + Environment.NewLine);
										}
										IN.Add("FILE_RES_FORMAT = WDEF, WREA, WSTR, WVEL, WACC" + Environment.NewLine);
										IN.AddRange(Reactivation_members.WriteReactivation(true, setting.reactivation_member));
										if (VD.contacts.nonlinearHinges)
										{
											hinges.nonlinearHinges = true;
										}

										if (VD.materials.material_FemPnLin.Count != 0 || VD.IsMaso() || VD.materials.Section_method != VelkaData.Materials.member_section_method.None
											|| (aTask.analysis.timeDependent != null && VD.materialViscoParameters.material_visco_parameter.Count > 0))
										{
											IN.Add("PHYSICAL = YES" + VD.materials.member_section_method_type() + Environment.NewLine);
										}

										IN.Add("BEAM_FORCES_TRANSFORMATION = YES" + Environment.NewLine);
										if (VD.contacts.d_contact.Any())
										{
											IN.Add("CONTACT = NO,H" + Environment.NewLine);
										}

										break;

									default:
										if (taskInfo.ShowMsgBox())
										{
											MessageBox.Show("Unknown time analysis!!! " + JsonConvert.SerializeObject(timeAnalysis, Formatting.None));
										}

										throw new Exception("Unknown time analysis!!! " + JsonConvert.SerializeObject(timeAnalysis, Formatting.None));
								}

								if (VD.contacts.contact_solid.Count > 0)
								{
									IN.Add("CONTACT = YES" + Environment.NewLine);
								}

								break;

							default:
								if (taskInfo.ShowMsgBox())
								{
									MessageBox.Show("Unknown analysis type!!! " + JsonConvert.SerializeObject(aTask.analysis.settings, Formatting.None));									
								}

								throw new Exception("Unknown analysis type!!! " + JsonConvert.SerializeObject(aTask.analysis.settings, Formatting.None));
						}

						// Dependency lines use the structure's nDigitsFormat, not the task's.
						if (aTask.analysis.dependency.Count > 0)
						{
							IN.AddRange(Dependency.GetProString(aTask.analysis, VD.globalStructureSettings.nDigitsFormat));
						}

						if (VD.surfaces.membranes_act_in_compresion)
						{
							IN.Add("PLANE = MEMACTCOM" + Environment.NewLine);
						}

						#endregion "Member Reduction"

						// The member modification code line is written once here, and the code
						// also decides whether plastic hinges are on.
						if (membersModificationCode != null)
						{
							IN.Add(membersModificationCode.GetProString() + Environment.NewLine);
							hinges.plasticHinges = membersModificationCode.PlasticHinges();
						}

						// Plastic hinges take precedence over nonlinear hinges, so at most one
						// HINGES line is written.
						if (hinges.plasticHinges)
						{
							IN.Add("HINGES = PLASTIC" + Environment.NewLine);
						}
						else if (hinges.nonlinearHinges)
						{
							IN.Add("HINGES = NONLINEAR" + Environment.NewLine);
						}



						// vacatko forces one CPU; otherwise the configured count is used, raised
						// to at least 1.
						if (taskInfo.vacatko)
						{
							IN.Add("NCPU = 1" + Environment.NewLine);
						}
						else
						{
							IN.Add("NCPU = " + Math.Max(taskInfo.resources.cpu, 1) + Environment.NewLine);
						}

						if (aTask.analysis.finiteElementData != null && aTask.analysis.finiteElementData.finite_element_data_2d_center.Count > 0)
						{
							// These two lines carry a line ending, like the others, so the next
							// line written starts on its own line.
							IN.Add("STIFFNESS_GIVEN = YES" + Environment.NewLine);
						}

						if (neprHack)
						{
							// A START line is added only when no line already starts with START.
							if (!IN.Any(x => x.StartsWith("START")))
							{
								IN.Add("START = OS_type_hack" + Environment.NewLine);
							}
						}
					}

					#region "OTHERS"

					// soubor uloha

					int indexMephys = IN.FindIndex(x => x.Replace(" ", "").StartsWith("PHYSICAL="));
					// The PHYSICAL line is found with spaces ignored. For 2D tension stiffening,
					// every "YES" in it becomes "YES[TENSTIF]"; for 1D, every "OBK" becomes
					// "OBK[TENSTIF]". This step also runs on spectral and modal time lists.
					if (indexMephys > -1)
					{
						if (VD.materials.isTensionStiffening_2D)
						{
							IN[indexMephys] = IN[indexMephys].Replace("YES", "YES[TENSTIF]");
						}

						if (VD.materials.isTensionStiffening_1D)
						{
							IN[indexMephys] = IN[indexMephys].Replace("OBK", "OBK[TENSTIF]");
						}

					}
					// Geotechnical soil iteration settings. STARTC12 is written in the order c1_z,
					// c2_x, c2_y, c1_x, c1_y.
					if (aTask.analysis.geotechnicalSettings != null && aTask.analysis.geotechnicalSettings is GeotechnicalSoilinSettings geotechnicalSetttings)
						{
							
							IN.Add("SOILMODE = AUTO" + Environment.NewLine);
							IN.Add("SOILMAXITER = " + geotechnicalSetttings.maximum_number_iteration + Environment.NewLine);
							IN.Add("SOILCODE = " + geotechnicalSetttings.code + Environment.NewLine);
							IN.Add("SOILTEST = " + geotechnicalSetttings.precision_test_value + Environment.NewLine);
							IN.Add("SOILMAXCONT = " + geotechnicalSetttings.max_contact_stress + Environment.NewLine);
							IN.Add("STARTC12 = " + geotechnicalSetttings.c1_z + ", " +
									geotechnicalSetttings.c2_x + ", " +
									geotechnicalSetttings.c2_y + ", " +
									geotechnicalSetttings.c1_x + ", " +
									geotechnicalSetttings.c1_y + Environment.NewLine);
							IN.Add("DEPTHM0 = " + geotechnicalSetttings.depth_m + Environment.NewLine);
							IN.Add("SOIL_RIGID_FACTOR = " + geotechnicalSetttings.soil_rigid_factor + Environment.NewLine);
							IN.Add("SOILPXDS = PXDS" + taskInfo.ext);
						
					}
					// Only the first pass registers the plain "<name>.PRO". Every pass also
					// registers "<name>.PRO" plus its formatted analysis id.
					if (k == 0)
					{
						Files.AddFile(new FilesMy.File(taskInfo.name + ".PRO", IN));
					}

					Files.AddFile(new FilesMy.File(taskInfo.name + ".PRO" + aTask.analysis.id.ToString(taskInfo.nDigitsFormat), IN));

					// In Lin mode the same list is registered again under each remaining task's
					// id, so all merged tasks share one input. This relies on every entry in task
					// being an AnalysisTask, otherwise the cast throws.
					if (taskInfo.analysisMergeType == TaskInfo.e_merge_type.Lin)
					{
						for (int i = 1; i < task.Count; i++)            // 1 jeste potrebujeme   tak pozor 
						{
							AnalysisTask aTask2 = (AnalysisTask)task[i];

							Files.AddFile(new FilesMy.File(taskInfo.name + ".PRO" + aTask2.analysis.id.ToString(taskInfo.nDigitsFormat), IN));

						}
					}

					// In Probat mode, tasks after the first also get a ".PRON" plus id copy.
					if (taskInfo.analysisMergeType == TaskInfo.e_merge_type.Probat && k > 0)  //Pro první Task je vytvořen již soubor .PRO
					{
						Files.AddFile(new FilesMy.File(taskInfo.name + ".PRON" + aTask.analysis.id.ToString(taskInfo.nDigitsFormat), IN));
					}
					

					#endregion "OTHERS"
				}

				else
				{
					// Any task that is not an AnalysisTask stops the whole run, after an optional
					// message box.
					if (taskInfo.ShowMsgBox())
					{
						MessageBox.Show("Unknown analysis type!!! " + JsonConvert.SerializeObject(task[k], Formatting.None));
					}

					throw new Exception("Unknown analysis type!!! " + JsonConvert.SerializeObject(task[k], Formatting.None));
				}
			}
		}
	}
}
