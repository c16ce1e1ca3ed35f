/*
 * Builds or updates the connection project file for one connection point of a structural model,
 * and also renders 2D scenes to PNG and checks the materials of connected members.
 * GenerateIdeaConProject opens an analysis model if none is set, resolves the point's descriptor
 * and file name, then either restores the existing project and merges fresh data into it through
 * UpdateExistingConProject, or writes a new file through CreateConProjectFromSM and
 * CreateConnectionProject. When the merge reports different beam counts, the old file is deleted
 * and rebuilt from scratch. An analysis model opened here is shared through ServiceInputParam for
 * the duration of the call and is disposed and cleared again in the finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using AnalysisModel;
using GALVENO.Common;
using GALVENO.Common.CheckMember;
using GALVENO.Common.Tools;
using GALVENO.ControlLibraryWpf.Controls;
using static GALVENO.Extension;
using GALVENO.Geometry3D;
using CI.Material;
using GALVENO.SceneDrw2D;
using GALVENO.Services.Common;
using GALVENO.StructModel;
using GALVENO.StructModel.Section;
using GALVENO.StructModel.Structure;
using CI.StructuralElements;
using Common.Logging;
using ConModeler.ConnectionPlugIn;
using ConModeler.Data;
using ConModeler.DataProviderService;
using SyneLin.Common;
using SyneLin.Common.Tools;
using SyneLin.Connections;
using SyneLin.Connections.Data;
using SyneLin.MPRL;
using SyneLin.MPRL.Import;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Loading;
using SyneLin.WsBase;
using SyneLin.WsBasicTypes;
using SyneLin.WsLibCssService;
using PrideZa.BimApiLink.BimApiPlugIn.Settings;
using PrideZa.Inputs.IdeaConData;
using PrideZa;
using IOES.Hades.Utilities;
using SyneLin.WsLib;
using System.Collections.Concurrent;
using PrideZa.Diagnostics;
using PrideZa.WSApplication;
using PrideZa.BimApi;


namespace SyneLin.BimToConnections.Service
{
	public static class ConGenerator
	{

		#region static members

		/// <summary>
		/// Name of Common.Logging Logger used to log this class.
		/// </summary>
		private const string LoggerName = "BIMWizardVM";
		/// <summary>
		/// The logger, logging the current class. 
		/// This logger is static, it can be used in static methods.
		/// </summary>
		private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("bimtoconnections.congenerator");

		/// <summary>
		/// Holds the beam settings read from an existing connection before its beams are replaced,
		/// so they can be written back into the new beams with the same key.
		/// </summary>
		private class BeamZaloha
		{
			/// <summary>
			/// Read from and written back to slot 8 of the beam data.
			/// </summary>
			public BeamSegmentModelType BeamSegmentModelType;
			/// <summary>
			/// Slot 19 of the beam data.
			/// </summary>
			public ForcesIn ForcesIn;
			/// <summary>
			/// Slot 20 of the beam data.
			/// </summary>
			public double ForcesPosition;
			/// <summary>
			/// Slot 14, restored only when the running application is Unknown.
			/// </summary>
			public double EccentricityX;
			/// <summary>
			/// Slot 26, restored only when the running application is Unknown.
			/// </summary>
			public SegInsertPointType ConnectedBy;
			/// <summary>
			/// Slot 7, restored only when the running application is Unknown.
			/// </summary>
			public SegInsertPointType InsertPoint;
		}

		///<summary> Generates the IdeaCon project and saves it into the structms
		///</summary> <param name="connectionPoint"></param>
		///<param name="update">Overwrite the existing connection project</param>
		///<returns></returns>
		public static UpdateConnectionProjResult GenerateIdeaConProject(
			IIdeaProject wholeStructureData,
			IdeaConImportSettings importSettings, 
			IConnectionPoint connectionPoint, 
			bool update)
		{
			ideaLogger.LogDebug($"GenerateIdeaConProject : connection point = '{connectionPoint?.Id}'");
			int resultCode = 0;
			// Stays null unless this call opens the model itself, so the finally block disposes
			// only a model created here and leaves one supplied by the caller alone.
			IAnalysisModel analysisModel = null;
			try
			{
				if(wholeStructureData.ServiceInputParam.AnalysisModel == null)
				{
					analysisModel = OpenAnalysisModel(wholeStructureData.ServiceInputParam.StructuralModel);
					wholeStructureData.ServiceInputParam.AnalysisModel = analysisModel;
				}

				SyneLin.MprlManager.MprlManager mprlManager = new SyneLin.MprlManager.MprlManager();
				
				ConDescriptorProviderSM conDescriptorProvider = new ConDescriptorProviderSM(wholeStructureData.ServiceInputParam);
				// The description returned with the descriptor becomes the project description
				// used when the project is created or merged.
				conDescriptorProvider.GetConnectionDescriptor(connectionPoint.Id, out var conDescriptor, out var desc);
				importSettings.ProjectDescription = desc;

				// The path is relative to the structural model working directory; for Id 7 it is
				// "Connections\conn-7.ideaCon".
				connectionPoint.ProjectFileName = "Connections\\conn-" + connectionPoint?.Id + ".ideaCon";

				if (string.IsNullOrWhiteSpace(connectionPoint.Name))
				{
					connectionPoint.Name = ("Conn-" + connectionPoint?.Id);
				}
				connectionPoint.Modify();

				string ideaconFullPath = connectionPoint.ProjectFileName;

				using (var updatedProject = new SyneLin.IdeaProject(mprlManager))
				{
					if (!String.IsNullOrEmpty(Path.Combine(wholeStructureData.ServiceInputParam.StructModelWorkingDirectory, ideaconFullPath)))
					{
						string fullProjectName = Path.Combine(wholeStructureData.ServiceInputParam.StructModelWorkingDirectory, ideaconFullPath);
						// An update is honoured only when the project file already exists;
						// otherwise update is cleared and the create branch runs instead.
						if (update && File.Exists(fullProjectName))
						{
							string connectionTempDir = ProjectsDirectoryStructureHelper.GetConProjectTempDir(wholeStructureData.ProjectLocation, connectionPoint);
							ideaLogger.LogDebug($"GenerateIdeaConProject : restoring ideacon project for connection point = '{connectionPoint?.Id}' connectionTempDir = '{connectionTempDir}'");
							// The existing project is restored into the connection's temporary
							// directory, where UpdateExistingConProject finds the data it merges
							// into.
							updatedProject.ExtractProjectToDir(fullProjectName, connectionTempDir, true);
						}
						else
						{
							update = false;
						}
					}

					GALVENO.CodeEditionData codeEdition = wholeStructureData.ProjectInfo.CodeEditionData;

					if (update)
					{
						ideaLogger.LogDebug($"GenerateIdeaConProject : updating the existing connection = '{connectionPoint?.Id}'");

						resultCode = UpdateExistingConProject(wholeStructureData.ServiceInputParam, connectionPoint.Id, importSettings, updatedProject, null, codeEdition);

						// Code 2 means the beam counts differ, so the stale file is deleted and a
						// new project is built from the structural model; the caller still
						// receives 2.
						if (resultCode == 2)
						{
							if (File.Exists(Path.Combine(wholeStructureData.ServiceInputParam.StructModelWorkingDirectory, ideaconFullPath)))
							{
								File.Delete(Path.Combine(wholeStructureData.ServiceInputParam.StructModelWorkingDirectory, ideaconFullPath));
							}

							var selectedNodes2 = new List<int>();
							selectedNodes2.Add(connectionPoint.Id);
							CreateConProjectFromSM(wholeStructureData.ServiceInputParam, importSettings, Path.Combine(wholeStructureData.ServiceInputParam.StructModelWorkingDirectory, ideaconFullPath), selectedNodes2, null, null, null, codeEdition);
						}
						else
						{
							// Saves the merged data back into the project only when the merge
							// returned 0.
							updatedProject.Save();
						}
					}
					else
					{
						ideaLogger.LogDebug($"GenerateIdeaConProject : creating new ideaCon for connectionPoint = '{connectionPoint?.Id}'");
						var selectedNodes2 = new List<int>();
						selectedNodes2.Add(connectionPoint.Id);
						CreateConProjectFromSM(wholeStructureData.ServiceInputParam, importSettings, Path.Combine(
							wholeStructureData.ServiceInputParam.StructModelWorkingDirectory, ideaconFullPath),
							selectedNodes2, null, null, null, 
							codeEdition);
					}
					// A leftover ".Archiv" file next to the project is removed after both the
					// create and the update branch.
					if (File.Exists(Path.Combine(wholeStructureData.ServiceInputParam.StructModelWorkingDirectory, ideaconFullPath) + ".Archiv"))
					{
						File.Delete(Path.Combine(wholeStructureData.ServiceInputParam.StructModelWorkingDirectory, ideaconFullPath) + ".Archiv");
					}
				}
				// 0 after a creation or a successful merge, 2 when the project had to be rebuilt.
				return new UpdateConnectionProjResult() { ResultCode = resultCode };
			}
			finally
			{
				if(analysisModel != null)
				{
					analysisModel.Dispose();
					// Clearing the reference keeps later callers from using the disposed model.
					wholeStructureData.ServiceInputParam.AnalysisModel = null;
				}
			}
		}


		/// <summary>
		/// Resolves the nonlinear analysis descriptor and opens the K2 analysis model stored under
		/// working directory / analysis model directory / descriptor relative path.
		/// </summary>
		private static IAnalysisModel OpenAnalysisModel(IStructuralModel structuralModel)
		{
			string analysisModelPath;
			var analysisMDM = structuralModel.AnalysisModelManagerData;
			var k2Descriptor = analysisMDM.GetDescriptors(AnalysisType.NonlinearEC20Analysis).FirstOrDefault();
			// With no descriptor, one is created for the K2 solver at the default relative path,
			// and any directory already there is deleted so no stale results are opened.
			if (k2Descriptor == null)
			{
				k2Descriptor = new AnalysisModelDescriptor();
				k2Descriptor.AnalysisSolverType = GALVENO.Results.SolverType.K2Solver;
				k2Descriptor.RelativePath = DefaultFileNames.K2SolverRelativeResultLocation;

				analysisModelPath = Path.Combine(Path.Combine(structuralModel.WorkingDirectory, GALVENO.Common.DefaultFileNames.AnalysisModelDirectory), k2Descriptor.RelativePath);
				if (Directory.Exists(analysisModelPath))
				{
					Directory.Delete(analysisModelPath, true);
				}

				// The new descriptor is registered on the model so the next call finds it and
				// skips creation.
				analysisMDM.AddDescriptor(k2Descriptor);
			}
			else
			{
				analysisModelPath = Path.Combine(Path.Combine(structuralModel.WorkingDirectory, GALVENO.Common.DefaultFileNames.AnalysisModelDirectory), k2Descriptor.RelativePath);
			}

			return AnalysisModelK2.GetInstance(analysisModelPath);
		}

		/// <summary>
		/// Creates the project and returns it serialized to byte[]
		/// </summary>
		/// <param name="serviceInputParam"></param>
		/// <param name="selectedNodes"></param>
		/// <returns></returns>
		public static byte[] CreateConnectionProject(IServiceInputParam serviceInputParam, IdeaConImportSettings importSettings, List<int> selectedNodes,
			byte[] templateDataBuff, SyneLin.OpenModel.OpenModel openModel, MemoryStream picture, GALVENO.CodeEditionData codeEditionData)
		{

			var exportService = new ConnectionExportService(SharedAppData.Container, serviceInputParam);

			// OpenData must run before the project is requested from the export service.
			exportService.OpenData();

			// The result may be null, which CreateConProjectFromSM treats as nothing to write.
			var retval = exportService.GetConnectionProject(selectedNodes, importSettings, templateDataBuff, openModel, picture, codeEditionData);
			return retval;
		}

		/// <summary>
		/// Creates the project and saves it to the disk
		/// </summary>
		/// <param name="serviceInputParam"></param>
		/// <param name="selectedNodes"></param>
		/// <param name="fullprojFullName"></param>
		/// <param name="templateDataBuff"></param>
		/// <param name="openModel"></param>
		/// <param name="ms"></param>
		/// <returns></returns>
		internal static string CreateConProjectFromSM(IServiceInputParam serviceInputParam, IdeaConImportSettings importSettings, string fullprojFullName, List<int> selectedNodes,
			byte[] templateDataBuff, SyneLin.OpenModel.OpenModel openModel, MemoryStream ms, GALVENO.CodeEditionData codeEditionData)
		{
			var conBuff = CreateConnectionProject(serviceInputParam, importSettings, selectedNodes, templateDataBuff, openModel, ms, codeEditionData);
			// A null buffer returns null without touching the disk.
			if (conBuff == null)
			{
				return null;
			}
			// FileMode.Create overwrites any existing file at the given path.
			using (var stream = new FileStream(fullprojFullName, FileMode.Create, FileAccess.Write))
			{
				stream.Write(conBuff, 0, conBuff.Length);
				stream.Close();
			}
			return fullprojFullName;
		}

		

		/// <summary>
		/// Updates the connection data from structMS. Returns  0 on success.
		///  2 in case of fatal error e.g. different geometry and different nodes between the original and new connection. 
		/// </summary>
		/// <param name="updatedProject"></param>
		/// 
		/// <param name="thumbnailStream"></param>
		/// <returns></returns>
		internal static int UpdateExistingConProject(IServiceInputParam serviceInputParam, int connectionPointId, IdeaConImportSettings importSettings, SyneLin.IdeaProject updatedProject, MemoryStream thumbnailStream, GALVENO.CodeEditionData codeEditionData)
		{
			ideaLogger.LogDebug($"UpdateExistingConProject() starting connection point = {connectionPointId}" );


			var exportService = new ConnectionExportService(SharedAppData.Container, serviceInputParam);

			exportService.OpenData();

			ConDataContract newData;

			// Fresh data is exported for this single connection point only and serves as the
			// source for every merge step below.
			newData = exportService.GetConnectionData(new List<int>() { connectionPointId }, importSettings, null, codeEditionData);

			// The temporary project file resolved from the working directory of the restored
			// project is both read and rewritten here.
			var conFullProjectNameTempFile = ConProjectTools.GetConProjFileName(updatedProject.ServiceInputParam.StructModelWorkingDirectory, true);


			var structModelSummaryPath = Path.Combine(updatedProject.ServiceInputParam.StructModelWorkingDirectory, DefaultFileNames.SummaryDirectory);
			// The summary directory is removed so it does not survive the data update.
			if (Directory.Exists(structModelSummaryPath))
			{
				ideaLogger.LogDebug("UpdateExistingConProject() deleting '" + structModelSummaryPath + "'");
				DiskOperations.DeleteDirectory(structModelSummaryPath, false);
			}

			// A missing file is only logged; the read below is still attempted.
			if (!File.Exists(conFullProjectNameTempFile))
			{
				ideaLogger.LogDebug("UpdateExistingConProject: Invalid existing project." +
					"Missing temporary file '" +
					conFullProjectNameTempFile + "'");
			}
			var existingData = ConProjectTools.ReadConnectionData(conFullProjectNameTempFile);

			// Only author, description and name are taken from the new project data; other project
			// fields keep their existing values.
			var pData = existingData.ProjectData;
			ideaLogger.LogTrace("UpdateExistingConProject : updating ProjectData.");
			pData.Author = newData.ProjectData.Author;
			pData.Description = newData.ProjectData.Description;
			pData.Name = newData.ProjectData.Name;

			ideaLogger.LogTrace("UpdateExistingConProject : updating materials.");
			// Materials are added or replaced by key; materials present only in the existing
			// project are kept.
			foreach (var mat in newData.Material)
			{
				var newMaterial = mat.Value;
				MaterialData exMaterial;
				if (!existingData.Material.TryGetValue(mat.Key, out exMaterial))
				{
					existingData.Material.Add(mat.Key, newMaterial);
				}
				else
				{
					existingData.Material[mat.Key] = newMaterial;
				}
			}

			ideaLogger.LogTrace("UpdateExistingConProject : updating cross-sections.");
			// Cross-sections follow the same rule: add or replace by key, never remove.
			foreach (var csN in newData.CrossSection)
			{
				var newMember = csN.Value;
				if (!existingData.CrossSection.TryGetValue(csN.Key, out var ms))
				{
					existingData.CrossSection.Add(csN.Key, newMember);
				}
				else
				{
					existingData.CrossSection[csN.Key] = newMember;
				}
			}

			ideaLogger.LogTrace("UpdateExistingConProject : updating connections.");
			foreach (var conNew in newData.Connections)
			{
				ideaLogger.LogTrace($"UpdateExistingConProject : connectionId = {conNew.Key}");

				var conNewV = conNew.Value;
				// When the key is not found and the existing project holds exactly one connection,
				// that connection is taken as the match; with several connections the new one is
				// skipped.
				if (!existingData.Connections.TryGetValue(conNew.Key, out var conOrginal))
				{
					//WIZ-598 Ids of connections are possibly incorrect in the imported BIM model. 
					if (existingData.Connections.Count == 1)
					{
						conOrginal = existingData.Connections.First().Value;
					}
					else {
						ideaLogger.LogDebug($"UpdateExistingConProject : missing connection '{conNew.Key}' in the existing project");
						continue;
					}
				}
				
				// The header is copied before the beam count check, so a return of 2 leaves the
				// in-memory data partly updated, though nothing is written because the return
				// skips the save.
				ConnectionHeaderData.Copy(conNewV.Header, conOrginal.Header);
				// Different beam counts end the whole merge at once, skipping the remaining
				// connections, the write to disk and the thumbnail.
				if (conOrginal.Beams.Count != conNewV.Beams.Count)
				{
					//- send information that the user should recalculate EC 
					ideaLogger.LogDebug($"UpdateExistingConProject : different number of members in connections. existingData = '{conOrginal.Beams.Count}' newData = '{conNewV.Beams.Count}'");
					return 2; //Indicates that connections are different by count and their types
				}

				ideaLogger.LogTrace("UpdateExistingConProject : updating members.");
				// Backs up slots 8, 19, 20, 7, 26 and 14 of every existing beam, keyed by beam id,
				// before the beams are replaced.
				var beamsZaloha = new Dictionary<int, BeamZaloha>();
				foreach (var beam in conOrginal.Beams)
				{
					var beamZaloha = new BeamZaloha()
					{
						BeamSegmentModelType = beam.Value.Data.ReadEnum<BeamSegmentModelType>(8),

						ForcesIn = beam.Value.Data.ReadEnum<ForcesIn>(19),
						ForcesPosition = beam.Value.Data.ReadDouble(20),

						InsertPoint = beam.Value.Data.ReadEnum<SegInsertPointType>(7),

						ConnectedBy = beam.Value.Data.ReadEnum<SegInsertPointType>(26),
						EccentricityX = beam.Value.Data.ReadDouble(14)
					};
					beamsZaloha.Add(beam.Key, beamZaloha);
				}

				// The new beams replace the existing ones wholesale; only the backed up slots are
				// carried over below.
				conOrginal.Beams = conNewV.Beams;

				foreach (var beam in beamsZaloha)
				{
					// Only beams whose key exists in both sets are restored; for old keys {1,2}
					// and new keys {1,3}, beam 1 gets its saved values and beam 3 keeps the new
					// ones.
					if (conOrginal.Beams.ContainsKey(beam.Key))
					{
						conOrginal.Beams[beam.Key].Data.WriteEnum<BeamSegmentModelType>(8, beam.Value.BeamSegmentModelType);

						conOrginal.Beams[beam.Key].Data.WriteEnum<ForcesIn>(19, beam.Value.ForcesIn);
						conOrginal.Beams[beam.Key].Data.WriteDouble(20, beam.Value.ForcesPosition);

						// Insert point, connected-by and eccentricity are kept from the existing
						// project only when the running application equals the Unknown name;
						// otherwise the new values stay.
						if (importSettings.RunningApplication == SourceAppType.Unknown.ToString())
						{
							conOrginal.Beams[beam.Key].Data.WriteEnum(7, beam.Value.InsertPoint);

							conOrginal.Beams[beam.Key].Data.WriteEnum(26, beam.Value.ConnectedBy);
							conOrginal.Beams[beam.Key].Data.WriteDouble(14, beam.Value.EccentricityX);
						}

					}
				}


				// Loads and forces are replaced from the new data for a known application; for
				// Unknown the existing loads and forces are kept.
				if (importSettings.RunningApplication != SourceAppType.Unknown.ToString())
				{
					conOrginal.Loads = conNewV.Loads;
					conOrginal.Forces = conNewV.Forces;
				}


			}

			ideaLogger.LogTrace($"UpdateExistingConProject : writing data to disk '{conFullProjectNameTempFile}', Is existing file = '{File.Exists(conFullProjectNameTempFile)}'");
			// The whole merged contract is serialized back as XML, overwriting the temporary file.
			using (var stream = new FileStream(conFullProjectNameTempFile, FileMode.Create, FileAccess.Write))
			{
				DataSerializer<ConDataContract>.WriteXML(stream, existingData);
				stream.Close();
			}


			if (thumbnailStream != null)
			{
				ideaLogger.LogTrace("UpdateExistingConProject : creating thumbnail");
				var thumbnailsDir = System.IO.Path.Combine(updatedProject.ServiceInputParam.StructModelWorkingDirectory, "Thumbnails");

				if (!Directory.Exists(thumbnailsDir))
				{
					ideaLogger.LogDebug("UpdateExistingConProject: Creating the directory for thumbnails '" + thumbnailsDir + "'");
					Directory.CreateDirectory(thumbnailsDir);
				}
				// The thumbnail is named after the ConnectionID of the first connection in the
				// merged data, as a .png in the Thumbnails directory.
				var p = Path.Combine(thumbnailsDir, existingData.Connections.First().Value.Header.ConnectionID.ToString() + ".png");
				ideaLogger.LogDebug("UpdateExistingConProject: Creating the thumbnails '" + p + "'");

				using (var stream = new FileStream(p, FileMode.Create))
				{
					thumbnailStream.WriteTo(stream);
				}
			}

			ideaLogger.LogDebug($"UpdateExistingConProject() connection point = {connectionPointId} succeeded");

			// Reached only when no connection had a beam count mismatch.
			return 0; // all right
		}



		/// <summary>
		/// Creates the picture for IdeaCon
		/// </summary>
		/// <param name="scene"></param>
		/// <param name="pictWidth"></param>
		/// <param name="pictHeight"></param>
		/// <param name="adaptSize"></param>
		/// <returns></returns>
		public static MemoryStream GeneratePicture(Scene2D scene, double pictWidth, double pictHeight, bool adaptSize)
		{
			// No scene means no picture, and the caller gets null.
			if (scene == null)
			{
				return null;
			}			

			ideaLogger.LogDebug("GeneratePicture: Creating the thumbnail");
			var control = new Scene2DAutoZoom();
			control.Description = scene.Name;
			control.Background = Brushes.White;
			var viewControl = control as Scene2DAutoZoom;
			// The control is arranged to the requested size before the scene is loaded and the
			// layout updated, so the render uses that size.
			Rect rect = new Rect(new System.Windows.Size(pictWidth, pictHeight));
			viewControl.Arrange(rect);
			control.UpdateScene(scene, true);
			control.UpdateLayout();
			
			//this code creates different thumbnails, depending on project size
			if(adaptSize)
			{
				
				using (var ms = new MemoryStream())
				{
					BitmapFactory.WritePNG(control, ms, (int)pictWidth, (int)pictHeight, 96, 96);
					using (var bitmap = new System.Drawing.Bitmap(ms))
					{
						using (var bitmap2 = BitmapFactory.CreateTrimmedBitmap(bitmap,10))
						{
							// Created outside the using blocks because it is returned; the caller
							// owns and must dispose it.
							var retImage = new MemoryStream();
							bitmap2.Save(retImage, System.Drawing.Imaging.ImageFormat.Png);
							return retImage;
						}
					}
				}
			}
			//this is the original code, with constant thumbail size
			var pictStream = new MemoryStream();
			// Without adaptSize, the PNG is rendered at the requested size and 96 dpi with no
			// trimming.
			BitmapFactory.WritePNG(control, pictStream, (int)pictWidth, (int)pictHeight, 96, 96);
			return pictStream;
		}

		public static bool IsOnlyMaterialType(Type material, IConnectionPoint con)
		{
			// Wraps the single type into a list for the overload below.
			return IsOnlyMaterialType(material.AsArray(), con);
		}

		/// <summary>
		/// Returns true only when the point has at least one connected member and every material
		/// type found on the 1D members is assignable to one of the given types; no connected
		/// members gives false.
		/// </summary>
		public static bool IsOnlyMaterialType(IList<Type> materials, IConnectionPoint con)
		{
			var anyConnected = false;
			foreach (var connected in con.ConnectedMembers)
			{
				anyConnected = true;
				// An aggregated design member is checked through each of its 1D members; a member
				// that is neither aggregate nor 1D is not checked but still counts as connected.
				var designMembersAggregation = connected.DesignMember as IDesignMember;
				if (designMembersAggregation != null)
				{
					foreach (var designMember in designMembersAggregation.Members.OfType<IMember1D>())
					{
						// One material type that no listed type can be assigned from ends the
						// search with false.
						if (BeamDecomposition.GetMaterialTypesOnMember(designMember).Any(it => !materials.Any(it2 => it2.IsAssignableFrom(it))))
						{
							return false;
						}
					}
				}
				else
				{
					var member1D = connected.DesignMember as IMember1D;
					if (member1D != null)
					{
						if (BeamDecomposition.GetMaterialTypesOnMember(member1D).Any(it => !materials.Any(it2 => it2.IsAssignableFrom(it))))
						{
							return false;
						}
					}
				}
			}

			return anyConnected;
		}

		#endregion
	}


}
