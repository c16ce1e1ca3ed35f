/*
 * Acts as the list-item view model for one connection project archive. On construction, and
 * whenever UpdateVM runs, it extracts the archive into a fresh temporary directory, reads the
 * connection contract from the modeler data file and keeps its first connection. It then reads an
 * optional sibling .selection XML file and a thumbnail and load-import record from the extracted
 * folder. Its properties feed name, date, status icons and visibility flags to WPF bindings.
 * Renaming writes the contract back and recompresses the temporary directory into the archive, and
 * Dispose deletes that directory.
 */
using ConModeler.Data;
using GALVENO.DataModel;
using SyneLin.OpenModel.Connection;
using GALVENO.Common;
using CI.ArchiveTools;
using SyneLin.Common;
using SyneLin.OpenModel.Result;
using SyneLin.IdeaProject;
using PrideZa.ConProjectManager.Properties;
using PrideZa.Mvvm.Vm;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml.Serialization;

namespace PrideZa.ConProjectManager
{
	class BeamBIMVM : BindableBase, IConnectionVM, IDisposable
	{
		string name;
		string date;
		ConDataContract con;

		/// <summary>
		/// Reset to NotDone on every update that has connection data; CalculateFlag maps it to an
		/// icon.
		/// </summary>
		private CheckStatus myCheckStatus = CheckStatus.NotDone;

		private bool isAnylysed = false;

		/// <summary>
		/// FileName with its extension swapped, e.g. "C:\p\Beam1.ideacon" becomes
		/// "C:\p\Beam1.selection".
		/// </summary>
		string selectionFileName;

		string extrensionFileName;

		string node = string.Empty;

		string members = string.Empty;

		ConnData myConnData;

		string chkFileC;

		/// <summary>
		/// Unique per open: OpenIdeaProject builds it from the main temp directory, the project
		/// name and the first 8 characters of a new GUID.
		/// </summary>
		string projTempDir;

		private bool isIOMInMKP_OK = false;

		/// <summary>
		/// Set at the end of every UpdateVM, even after a caught failure, and cleared by Dispose;
		/// VisibleCalculation stays collapsed while it is false.
		/// </summary>
		private bool projectIsOpenned = false;

		private string myUpdateInfo;

		private string fileName;

		Type projectType;

		ProjectSelection selectionProject;

		public int Id { get; set; }

		public IModelItem ModelItem => null;

		/// <summary>
		/// projType is the type handed to XmlSerializer for the .selection file; the result is cast
		/// to ProjectSelection, so a type that does not produce one leaves selectionProject null.
		/// </summary>
		public BeamBIMVM(string filename, Type projType)
		{
			FileName = filename;
			projectType = projType;
			UpdateVM();
		}

		public void UpdateVM()
		{
			try
			{
				extrensionFileName = Path.GetExtension(FileName).ToLower();
				selectionFileName = Path.ChangeExtension(FileName, ".selection");
				// Must run before the reads below, because it sets projTempDir, chkFileC, con and
				// myConnData.
				OpenIdeaProject();

				if (File.Exists(selectionFileName))
				{
					using (FileStream fileStream = new FileStream(selectionFileName,
						FileMode.Open, FileAccess.Read, FileShare.Read))
					{
						using (StreamReader reader = new StreamReader(fileStream, Encoding.Unicode))
						{
							XmlSerializer serializer = new XmlSerializer(projectType);

							// When the cast yields null, the name falls back to the connection
							// header name if connection data was loaded.
							selectionProject = serializer.Deserialize(reader) as ProjectSelection;

							if (selectionProject != null)
							{
								name = selectionProject.Description;
							}

							else

							if (myConnData != null)
							{
								name = myConnData.Header.Name;
							}
						}
					}
				}
				else if (myConnData != null)
				{
					name = myConnData.Header.Name;
				}

				if (myConnData != null)
				{
					// Thumbnail expected at <projTempDir>\Thumbnails\<ConnectionID>.png inside the
					// extracted archive.
					string miniaturePath =
						Path.Combine(this.projTempDir, @"Thumbnails\",
						this.myConnData.Header.ConnectionID + ".png");

					// Shows the archive's last write time, formatted with the current culture's
					// default format.
					Date = File.GetLastWriteTime(FileName).ToString();

					myCheckStatus = CheckStatus.NotDone;

					// Load-import record expected at
					// <projTempDir>\<LoadsImportDirectory>\<ConnectionID>.xml.
					string strFullPath =
						Path.Combine(projTempDir,
						GALVENO.Common.DefaultFileNames.LoadsImportDirectory,
						myConnData.Header.ConnectionID.ToString() + ".xml");

					myUpdateInfo = string.Empty;

					if (File.Exists(strFullPath))
					{
						using (FileStream fileStream = new FileStream(strFullPath,
						FileMode.Open, FileAccess.Read, FileShare.Read))
						{
							using (StreamReader reader = new StreamReader(fileStream, Encoding.Unicode))
							{
								XmlSerializer serializer =
									new XmlSerializer(typeof(ConnectionLoadInfo));

								ConnectionLoadInfo loads =
									serializer.Deserialize(reader) as ConnectionLoadInfo;

								// Produces the resource text, a newline and the source path; the
								// error text is appended when that source path no longer exists on
								// disk.
								myUpdateInfo = Resources.Loadswereimportedfrom +
									"\n" + loads.Description;

								if (!File.Exists(loads.Description))
								{
									myUpdateInfo += Resources.ErrorFilenotexist;
								}
							}
						}
					}
					if (File.Exists(miniaturePath))
					{
						FileStream myfile =
							new FileStream(miniaturePath, FileMode.Open, FileAccess.Read);
						var bytes = new byte[myfile.Length];
						myfile.Read(bytes, 0, Convert.ToInt32(myfile.Length));

						myfile.Close();
						MiniatureApp = ConvertToBitMapImage(bytes);
						
					}
					else
					{
						// Without a thumbnail a warning image is shown and the name is reset to
						// the header name, overriding any description from the .selection file.
						String packName =
							"pack://application:,,,/CI.MainAppResources;component/Images/warning_256.png";

						MiniatureApp = new BitmapImage(new Uri(packName));

						name = myConnData.Header.Name;
					}
				}
				else
				{
					Date = File.GetLastWriteTime(FileName).ToString();
				}
			}
			catch (Exception ex)
			{
				// Any failure above leaves the name as the bare file name, e.g. "Beam1" for
				// "C:\p\Beam1.ideacon".
				string message = "Error : " + ex.Message + " Line: " + ex.StackTrace;
				name = Path.GetFileNameWithoutExtension(FileName);
			}

			RaisePropertyChanged("MiniatureApp");
			RaisePropertyChanged("Results");
			RaisePropertyChanged("CalculateFlag");
			RaisePropertyChanged("UpdateInfo");
			RaisePropertyChanged("VisibleResults");
			RaisePropertyChanged("");
			projectIsOpenned = true;
		}

		/// <summary>
		/// Returns null for null or empty input. With the OnLoad cache option the image is fully
		/// decoded during EndInit, so disposing the memory stream afterwards does not affect the
		/// returned image.
		/// </summary>
		public static BitmapImage ConvertToBitMapImage(byte[] bytes)
		{
			if (bytes == null || bytes.Length == 0)
			{
				return null;
			}

			BitmapImage image = new BitmapImage();
			using (MemoryStream stream = new MemoryStream(bytes))
			{
				stream.Position = 0;
				image.BeginInit();
				image.CreateOptions = BitmapCreateOptions.PreservePixelFormat;
				image.CacheOption = BitmapCacheOption.OnLoad;
				image.UriSource = null;
				image.StreamSource = stream;
				image.EndInit();
			}

			return image;
		}

		public BitmapImage MiniatureApp
		{
			get { return _MiniatureApp; }
			set
			{
				_MiniatureApp = value;
				RaisePropertyChanged("MiniatureApp");
			}
		}

		public object UserData { get; set; }

		/// <summary>
		/// Never returns a collection; it is always null.
		/// </summary>
		public ObservableCollection<ItemResults> Results
		{
			get
			{
				return null;
			}
		}

		public bool IsAnylysed
		{
			get
			{
				return isAnylysed;
			}
			set
			{
				// Both visibility properties are computed from this flag, so their bindings are
				// refreshed here.
				isAnylysed = value;
				RaisePropertyChanged("VisibleResults");
				RaisePropertyChanged("VisibleCalculation");
			}
		}

		public string Date
		{
			get
			{
				return date;
			}
			set
			{
				date = value;
				RaisePropertyChanged("Date");
			}
		}

		public string FileName
		{
			get
			{
				return fileName;
			}
			set
			{
				fileName = value;
				RaisePropertyChanged("FileName");
			}
		}

		public bool IsIOMInMKP_OK
		{
			get
			{
				return isIOMInMKP_OK;
			}
			set
			{
				// Raises the change on the icon property that is derived from this flag, not on
				// this property itself.
				isIOMInMKP_OK = value;
				RaisePropertyChanged("IsIOMInMKP_OKFlag");
			}
		}

		/// <summary>
		/// Independent of selectionProject.DesignCode, which is what CountryFlag reads.
		/// </summary>
		public int DesignCode { get; set; }

		/// <summary>
		/// Maps the selection project's design code 0 to 5 to a flag image, e.g. 2 gives ca.png;
		/// any other code, or no selection project, gives null.
		/// </summary>
		public ImageSource CountryFlag
		{
			get
			{
				if (selectionProject == null)
				{
					return null;
				}

				switch (selectionProject.DesignCode)
				{
					case 0: //EUROCODE
						return new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/eu.png",
												UriKind.RelativeOrAbsolute));
					case 1: //AISC
						return new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/us.png",
												UriKind.RelativeOrAbsolute));
					case 2: //CSA
						return new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/ca.png",
												UriKind.RelativeOrAbsolute));
					case 3: //SIA
						return new BitmapImage(new Uri("/PrideZa.ConProjectManager;component/Pictures/switzerland_64.png",
												UriKind.RelativeOrAbsolute));
					case 4: //AS
						return new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/au.png",
												UriKind.RelativeOrAbsolute));
					case 5: //GOST
						return new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/ru.png",
												UriKind.RelativeOrAbsolute));
				}
				return null;
			}
		}

		public ImageSource IsIOMInMKP_OKFlag
		{
			get
			{
				// True and false use the same two images that CalculateFlag shows for Success and
				// Fail.
				if (IsIOMInMKP_OK)
					return new BitmapImage(new Uri("/PrideZa.ConProjectManager;component/Pictures/onebit_34.png",
								UriKind.RelativeOrAbsolute));
				return new BitmapImage(new Uri("/PrideZa.ConProjectManager;component/Pictures/onebit_35.png",
							UriKind.RelativeOrAbsolute));
			}
		}

		public ImageSource CalculateFlag
		{
			get
			{
				switch (myCheckStatus)
				{
					case CheckStatus.NotDone:
						return new BitmapImage(new Uri("/PrideZa.ConProjectManager;component/Pictures/onebit_37.png",
													UriKind.RelativeOrAbsolute));
					case CheckStatus.Success:
						return new BitmapImage(new Uri("/PrideZa.ConProjectManager;component/Pictures/onebit_34.png",
													UriKind.RelativeOrAbsolute));
					case CheckStatus.Fail:
						return new BitmapImage(new Uri("/PrideZa.ConProjectManager;component/Pictures/onebit_35.png",
													UriKind.RelativeOrAbsolute));
				}

				return null;
			}
		}

		public string UpdateInfo
		{
			get
			{
				return myUpdateInfo;
			}
			set
			{
				myUpdateInfo = value;
				RaisePropertyChanged("UpdateInfo");
			}
		}

		/// <summary>
		/// Uses the node text of the selection project when one is loaded, otherwise the node
		/// field, which starts as an empty string.
		/// </summary>
		public string NodeName
		{
			get
			{
				if (selectionProject != null && selectionProject != null)
				{
					return ((ISelectionProjectDescription)selectionProject).Node;
				}

				return node;
			}
		}

		/// <summary>
		/// The inverse of IsAnylysed: visible before analysis, collapsed after StartAnalysis.
		/// </summary>
		public Visibility VisibleResults
		{
			get
			{
				if (IsAnylysed)
				{
					return Visibility.Collapsed;
				}

				else
				{
					return Visibility.Visible;
				}
			}
		}

		/// <summary>
		/// Collapsed until UpdateVM has completed once; after that it is visible only once analysis
		/// has started.
		/// </summary>
		public Visibility VisibleCalculation
		{
			get
			{
				if (!projectIsOpenned)
				{
					return Visibility.Collapsed;
				}

				if (IsAnylysed)
				{
					return Visibility.Visible;
				}
				else
				{
					return Visibility.Collapsed;
				}
			}
		}

		public string MembersName
		{
			get
			{
				if (selectionProject != null && selectionProject != null)
				{
					return ((ISelectionProjectDescription)selectionProject).Members;
				}

				return members;
			}
		}

		public IList<SelectedItem> Members
		{
			get
			{
				List<SelectedItem> members = new List<SelectedItem>();
				// Without a loaded selection project the list is empty. A new list is built on every read.
				if (this.selectionProject != null)
				{
					// Each beam identifier becomes one SelectedItem made of its id and handle.
					foreach (Selectionidentificator element in this.selectionProject.SelectionDescriptorSerializable.Beams)
					{
						members.Add(new SelectedItem(element.Id, element.Handle));
					}
				}
				return members;
			}
		}

		public IList<SelectedItem> Nodes
		{
			// Always null.
			get { return null; }
		}

		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				// Renaming updates selectionProject and myConnData only when they are loaded.
				if (name != value)
				{
					// Assigning the same value does nothing, so no file writes happen.
					name = value;
					if (selectionProject != null)
					{
						selectionProject.Description = value;
					}
					if (myConnData != null)
					{
						myConnData.Header.Name = name;
						// Writes the whole contract back to the data file found at open, then
						// repacks the temporary directory into fileName so the new name is stored
						// in the archive. This depends on OpenIdeaProject having set chkFileC, con
						// and projTempDir.
						DataSerializer<ConDataContract>.WriteXML(chkFileC, con);
						ProjectCompressor pc = new ProjectCompressor();
						pc.Compress(projTempDir, fileName, "-t7z", false);
					}

					RaisePropertyChanged("Name");
				}
			}
		}

		internal void StartAnalysis()
		{
			// Only flips the flag; the change notifications it raises switch the results and
			// calculation visibility.
			IsAnylysed = true;
		}

		/// <summary>
		/// Returns early for an empty file name or a ".selection" extension, the latter compared
		/// case-sensitively. Any exception, such as no "Data.ws*" file making the [0] index throw,
		/// is caught and leaves later fields unset.
		/// </summary>
		private void OpenIdeaProject()
		{
			try
			{
				if (string.IsNullOrEmpty(fileName))
				{
					return;
				}

				string projectName = Path.GetFileNameWithoutExtension(fileName);

				if (Path.GetExtension(fileName) == ".selection")
				{
					return;
				}

				projTempDir = SyneLin.IdeaProject.MainTempDirectory +
								"\\" + projectName + System.Guid.NewGuid().ToString().Substring(0, 8);

				SyneLin.IdeaProject ideaProject = new SyneLin.IdeaProject(null);

				IdeaProjectTools.ExtractProjectToDir(fileName, projTempDir);
				// The project object is created only for this flag.
				ideaProject.DeleteTempDirOnClose = true;

				string pathToDirWithFile =
					Path.Combine(projTempDir, GALVENO.Common.DefaultFileNames.ModelerDataDirectory);

				// Takes the first "Data.ws*" file in the top level of the extracted modeler data
				// folder.
				chkFileC = Directory.GetFiles(pathToDirWithFile,
													"Data.ws*", SearchOption.TopDirectoryOnly)[0];

				// Only .ideacon archives, matched ignoring case, are parsed; other extensions
				// leave con and myConnData null, so UpdateVM falls back to the .selection
				// description and file date.
				if (string.Equals(Path.GetExtension(fileName), ".ideacon", StringComparison.OrdinalIgnoreCase))
				{
					using (FileStream stream = File.OpenRead(chkFileC))
					{
						// Read the con file contract.
						con = DataSerializer<ConDataContract>.ReadXML(stream);

						// take the first connection if there is any
						if (con.Connections.Any())
						{
							// Only the first entry, in the collection's own order, is kept; any
							// further connections are not exposed.
							var firstCon = con.Connections.FirstOrDefault();
							myConnData = firstCon.Value;
						}
					}
				}
			}
			catch (Exception ex)
			{
			}
		}

		private static void ExtraxtToDir(ref SyneLin.IdeaProject.IdeaProject ideaProject, string projectFileName, string projectWorkingDir)
		{
		}

		public string GetSelectionFileName()
		{
			return string.Empty;
		}

		BitmapImage _MiniatureApp;

		/// <summary>
		/// Removes the temporary extraction folder recursively when it exists, ignoring errors. It
		/// then drops the thumbnail and clears projectIsOpenned, which collapses
		/// VisibleCalculation.
		/// </summary>
		public void Dispose()
		{
			if (this.projTempDir != null || this.projTempDir != String.Empty)
			{
				try
				{
					if (Directory.Exists(projTempDir))
					{
						Directory.Delete(projTempDir, true);
					}
				}

				catch (Exception ex)
				{
				}
			}
			this._MiniatureApp = null;
			projectIsOpenned = false;
		}
	}
}
