/*
 * Shows one connection point of a structural model as a bindable view model backed by its exported
 * project archive. The constructor builds the archive path and calls UpdateVM. UpdateVM calls
 * OpenIdeaProject, which unpacks the archive into a fresh temporary folder and reads the first
 * connection's data. UpdateVM then reads the check summary, the imported-load note and the
 * thumbnail from that same folder. The folder path, the deserialized data and the data file path
 * are shared state: renaming writes through them and repacks the archive, and Dispose deletes the
 * folder.
 */
using GALVENO.Common;
using GALVENO.Common.CheckMember;
using GALVENO.DataModel;
using GALVENO.StructModel.Structure;
using SyneLin;
using SyneLin.Common;
using SyneLin.Controls;
using SyneLin.OpenModel.Connection;
using SyneLin.WsBase;
using PrideZa.Mvvm.Vm;
using SyneLin.IdeaProject;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Text;
using System.Windows.Media.Imaging;
using System.Xml.Serialization;
using CI.ArchiveTools;
using System.Collections.ObjectModel;

namespace PrideZa.ConProjectManager
{
	public class ConnectionVM : BindableBase, IConnectionVM, IDisposable
	{
		private string name;
		private string date;
		private string fileName;


		/// <summary>
		/// Whole deserialized data contract from the unpacked data file; the Name setter serializes
		/// it back to chkFileC.
		/// </summary>
		ConModeler.Data.ConDataContract con = null;
		/// <summary>
		/// Aggregated check outcome set by UpdateVM; CalculateFlag picks its icon from it.
		/// </summary>
		CheckStatus myCheckStatus;
		private readonly ObservableCollection<ItemResults> myResults = new ObservableCollection<ItemResults>();
		private bool isAnylysed;

		private string node = String.Empty;

		private string members = string.Empty;

		private readonly IConnectionPoint myConnectionPoint = null;


		/// <summary>
		/// First connection inside con; stays null when the archive could not be opened or read,
		/// which sends UpdateVM to the default preview picture.
		/// </summary>
		private ConModeler.Data.ConnData myConnData;

		/// <summary>
		/// Path of the first Data.ws* file found in the unpacked modeler data folder.
		/// </summary>
		string chkFileC;
		string exportedDir;
		/// <summary>
		/// Unique temporary folder the archive is unpacked into; result, load and thumbnail files
		/// are all resolved against it.
		/// </summary>
		string projTempDir;

		bool isIOMInMKP_OK = false;

		/// <summary>
		/// Set at the end of every UpdateVM call, even after a caught exception, and cleared by
		/// Dispose; VisibleCalculation stays hidden while it is false.
		/// </summary>
		bool projectIsOpenned = false;
		private string myUpdateInfo;

		SelectionProject selectionProject = null;


		BitmapImage _MiniatureApp = null;
		/// <summary>
		/// FileName is set only when the connection point names a project file; otherwise
		/// OpenIdeaProject returns at once and no connection data is loaded.
		/// </summary>
		public ConnectionVM(string exportedDir, IConnectionPoint conn)
		{
			this.myConnectionPoint = conn;
			this.exportedDir = exportedDir;

			if (!string.IsNullOrEmpty(conn.ProjectFileName))
			{
				this.FileName = Path.Combine(exportedDir, conn.ProjectFileName);
			}

			this.Id = conn.Id;
			this.exportedDir = exportedDir;

			UpdateVM();
		}

		public int Id { get; set; }

		public IModelItem ModelItem
		{
			get { return myConnectionPoint; }
		}

		/// <summary>
		/// Can be called again to reload; each call clears and refills Results and recomputes the
		/// status from the files on disk.
		/// </summary>
		public void UpdateVM()
		{
			try
			{
				OpenIdeaProject();
				this.name = myConnectionPoint.Name;
				if (myConnData != null)
				{
					string imageFileName = Path.Combine(projTempDir, "Thumbnails", $"{myConnData.Header.ConnectionID}.png");
					string resFileName = Path.Combine(projTempDir, DefaultFileNames.SummaryDirectory, $"{myConnData.Header.ConnectionID}.xml");

					// Date is the last write time of the archive itself, not of the result files.
					this.Date = File.GetLastWriteTime(this.FileName).ToString();
					myResults.Clear();

					// Results count only when both the summary XML and a sibling file named after
					// the archive plus ".Archiv" exist; otherwise the status is NotDone.
					if (File.Exists(resFileName) && File.Exists(fileName + ".Archiv"))
					{
						myCheckStatus = CheckStatus.Success;
						using (FileStream fs = new FileStream(resFileName, FileMode.Open, FileAccess.Read))
						{
							// The summary is read as UTF-16 text, so it must have been written
							// with the same encoding.
							using (StreamReader sr = new StreamReader(fs, Encoding.Unicode))
							{
								XmlSerializer xmlSerializer = new XmlSerializer(typeof(ConnectionCheckRes));
								var checkRes = xmlSerializer.Deserialize(sr) as ConnectionCheckRes;

								// No items - disable calculate button
								if (!checkRes.CheckResSummary.Any())
								{
									myCheckStatus = CheckStatus.NotDone;
								}

								// Status starts as Success and turns Fail at the first failed
								// item, then stays Fail. For items passing, failing, passing, the
								// status ends as Fail and all three rows are still added.
								foreach (var item in checkRes.CheckResSummary)
								{
									if (!item.CheckStatus)
									{
										if (myCheckStatus == CheckStatus.NotDone || myCheckStatus == CheckStatus.Success)
										{
											myCheckStatus = CheckStatus.Fail;
										}
									}

									myResults.Add(new ItemResults(item.Name, item.CheckStatus, item.UnityCheckMessage));
								}
							}
						}
					}
					else
					{
						myCheckStatus = CheckStatus.NotDone;
					}
					
					string importLoadPath = Path.Combine(projTempDir, DefaultFileNames.LoadsImportDirectory, $"{myConnData.Header.ConnectionID}.xml");

					myUpdateInfo = "";

					if (File.Exists(importLoadPath))
					{
						using (FileStream fs = new FileStream(importLoadPath, FileMode.Open, FileAccess.Read))
						{
							using (StreamReader sr = new StreamReader(fs, Encoding.Unicode))
							{
								XmlSerializer xmlSerializer = new XmlSerializer(typeof(ConnectionLoadInfo));
								var checkRes = xmlSerializer.Deserialize(sr) as ConnectionLoadInfo;

								// Text is a resource prefix, a line break and the path stored in
								// Description.
								myUpdateInfo = $"{Properties.Resources.Loadswereimportedfrom}\n{checkRes.Description}";
								// The error text is appended when the file recorded as the load
								// source no longer exists at that path.
								if (!File.Exists(checkRes.Description))
								{
									myUpdateInfo += $"{(Properties.Resources.ErrorFilenotexist)}";
								}
							}
						}															
					}

					

					// The thumbnail is read fully into a byte array before conversion.
					if (File.Exists(imageFileName))
					{
						FileStream fs = new FileStream(imageFileName, FileMode.Open, FileAccess.Read);
						byte[] imageContent = new byte[fs.Length];
						fs.Read(imageContent, 0, Convert.ToInt32(fs.Length));
						fs.Close();
						this.MiniatureApp = ConvertToBitMapImage(imageContent);
					}
					else
					{
						string projectPicture = $"pack://application:,,,/CI.MainAppResources;component/Images/CCM_preview.png";
						this.MiniatureApp = new BitmapImage(new Uri(projectPicture));
						// The header name replaces the connection point name only on this branch,
						// when no thumbnail file exists.
						this.name = myConnData.Header.Name;
					}
				}
				else
				{
					string projectPicture = $"pack://application:,,,/CI.MainAppResources;component/Images/CCM_preview.png";
					MiniatureApp = new BitmapImage(new Uri(projectPicture));
				}
				
			}
			catch (Exception e)
			{
				string s = $"Error : {e.Message}" + $" Line: {e.StackTrace}";
				// On failure the display name falls back to the archive file name without its
				// extension.
				name = System.IO.Path.GetFileNameWithoutExtension(FileName);
			}

			this.RaisePropertyChanged("MiniatureApp");
			this.RaisePropertyChanged("Results");
			this.RaisePropertyChanged("CalculateFlag");
			this.RaisePropertyChanged("UpdateInfo");

			this.RaisePropertyChanged("VisibleResults");
			// An empty property name is the usual change-notification signal for bindings to
			// refresh every property.
			this.RaisePropertyChanged("");

			projectIsOpenned = true;
		}

		/// <summary>
		/// Returns null for null or empty input. OnLoad caching decodes the whole stream during
		/// EndInit, so the image stays usable after the MemoryStream is disposed.
		/// </summary>
		public static BitmapImage ConvertToBitMapImage(byte[] bytes)
		{
			if (bytes == null || bytes.Length == 0)
				return null;
			BitmapImage myBitmapImage = new BitmapImage();
			using (MemoryStream stream = new MemoryStream(bytes))
			{
				stream.Position = 0;
				myBitmapImage.BeginInit();
				// Embedded color profiles are skipped when decoding.
				myBitmapImage.CreateOptions = BitmapCreateOptions.IgnoreColorProfile;
				myBitmapImage.CacheOption = BitmapCacheOption.OnLoad;
				myBitmapImage.UriSource = null;
				myBitmapImage.StreamSource = stream;
				myBitmapImage.EndInit();
			}

			return myBitmapImage;
		}

		public BitmapImage MiniatureApp
		{
			get { return _MiniatureApp; }
			set
			{
				_MiniatureApp = value;
				this.RaisePropertyChanged("MiniatureApp");
			}
		}

		public ObservableCollection<ItemResults> Results
		{
			get { return myResults; }
		}

		public bool IsAnylysed
		{
			get
			{
				return this.isAnylysed;
			}
			set
			{
				this.isAnylysed = value;
				this.RaisePropertyChanged("VisibleResults");
				this.RaisePropertyChanged("VisibleCalculation");
			}
		}

		/// <summary>
		/// Returns null when there is no selection project or its design code is outside 0 to 6;
		/// each get creates a new image.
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
					case 0:
						{
							return new BitmapImage(new Uri(@"/SyneLin.WsBase;component/Images/Flag/eu.png", UriKind.RelativeOrAbsolute));
						}
					case 1:
						{
							return new BitmapImage(new Uri(@"/SyneLin.WsBase;component/Images/Flag/us.png", UriKind.RelativeOrAbsolute));
						}
					case 2:
						{
							return new BitmapImage(new Uri(@"/SyneLin.WsBase;component/Images/Flag/ca.png", UriKind.RelativeOrAbsolute));
						}
					case 3:
						{
							return new BitmapImage(new Uri(@"/PrideZa.ConProjectManager;component/Pictures/switzerland_64.png", UriKind.RelativeOrAbsolute));
						}
					case 4:
						{
							return new BitmapImage(new Uri(@"/SyneLin.WsBase;component/Images/Flag/au.png", UriKind.RelativeOrAbsolute));
						}
				    case 5:
							{
							return new BitmapImage(new Uri(@"/SyneLin.WsBase;component/Images/Flag/ru.png", UriKind.RelativeOrAbsolute));
						}
					case 6:
						{
							return new BitmapImage(new Uri(@"/SyneLin.WsBase;component/Images/Flag/cn.png", UriKind.RelativeOrAbsolute));
						}
					default:
						{
							return null;
						}
				}
			}
		}


		public ImageSource IsIOMInMKP_OKFlag
		{
			get
			{
				if (isIOMInMKP_OK)
				{
					return new BitmapImage(new Uri(@"/PrideZa.ConProjectManager;component/Pictures/onebit_34.png", UriKind.RelativeOrAbsolute));
				}
				return new BitmapImage(new Uri(@"/PrideZa.ConProjectManager;component/Pictures/onebit_35.png", UriKind.RelativeOrAbsolute));
			}
		}
		/// <summary>
		/// Success uses the same picture as a true IsIOMInMKP_OKFlag, and Fail uses the same
		/// picture as a false one. Any other status gives null.
		/// </summary>
		public ImageSource CalculateFlag
		{
			get
			{
				switch (myCheckStatus)
				{
					case CheckStatus.NotDone:
						{
							return new BitmapImage(new Uri(@"/PrideZa.ConProjectManager;component/Pictures/onebit_37.png", UriKind.RelativeOrAbsolute));
						} 					
					case CheckStatus.Success:
						{
							return new BitmapImage(new Uri(@"/PrideZa.ConProjectManager;component/Pictures/onebit_34.png", UriKind.RelativeOrAbsolute));
						}
					case CheckStatus.Fail:
						{
							return new BitmapImage(new Uri(@"/PrideZa.ConProjectManager;component/Pictures/onebit_35.png", UriKind.RelativeOrAbsolute));
						}
					default:
						{
							return null;
						}
				}
			}
		}

		public string UpdateInfo
		{
			set
			{
				myUpdateInfo = value;
				this.RaisePropertyChanged("UpdateInfo");
			}
			get { return myUpdateInfo; }
		}

		/// <summary>
		/// With a connection point, the name comes from its node; the node string field is used
		/// only when there is no connection point.
		/// </summary>
		public string NodeName
		{
			get
			{
				if (myConnectionPoint != null)
				{
					var node = myConnectionPoint.Node as IModelItem;
					return node.Name;
				}
				else return this.node;
			}
		}

		/// <summary>
		/// Opposite of IsAnylysed, so results hide once analysis starts.
		/// </summary>
		public Visibility VisibleResults
		{
			get
			{
				if (IsAnylysed)
				{
					return Visibility.Hidden;
				}
				else
					return Visibility.Visible;
			}
		}

		/// <summary>
		/// Visible only when UpdateVM has run and analysis has started.
		/// </summary>
		public Visibility VisibleCalculation
		{
			get
			{
				if (projectIsOpenned == false)
				{
					return Visibility.Hidden;
				}

				if (IsAnylysed)
				{
					return Visibility.Visible;
				}
				else
					return Visibility.Hidden;
			}		
		}


		/// <summary>
		/// Design members name
		/// </summary>
		public string MembersName
		{
			get
			{
				// Names are joined with ", " and the final separator is trimmed. For members A and
				// B the builder holds "A, B, " and returns "A, B"; with no members it returns an
				// empty string.
				StringBuilder sb = new StringBuilder();

				foreach (var item in myConnectionPoint.ConnectedMembers)
				{
					// joint						
					if (item.DesignMember is IDesignMember)
					{
						foreach (var member in (item.DesignMember as IDesignMember).Members)
						{
							sb.Append(member.Name.ToString());
							sb.Append(", ");
						}
					}

					// 1D
					if (item.DesignMember is IMember1D)
					{
						sb.Append(item.DesignMember.Name.ToString());
						sb.Append(", ");
					}
				}

				if (sb.Length > 2)
				{
					sb.Remove(sb.Length - 2, 2);
				}

				return sb.ToString();
			}
		}

		/// <summary>
		/// Walks the connected members the same way as MembersName but yields id and name pairs; a
		/// new list is built on each get.
		/// </summary>
		public IList<SelectedItem> Members
		{
			get
			{
				var list = new List<SelectedItem>();

				foreach (var item in myConnectionPoint.ConnectedMembers)
				{
					// joint						
					if (item.DesignMember is IDesignMember)
					{
						foreach (var member in (item.DesignMember as IDesignMember).Members)
						{
							list.Add(new SelectedItem(member.Id, member.Name));
						}
					}

					// 1D
					if (item.DesignMember is IMember1D)
					{
						list.Add(new SelectedItem(item.DesignMember.Id, item.DesignMember.Name));
					}
				}

				return list;
			}
		}

		/// <summary>
		/// Always a one-entry list holding the connection point itself.
		/// </summary>
		public IList<SelectedItem> Nodes
		{
			get
			{
				return new List<SelectedItem>()
				{
					new SelectedItem(this.myConnectionPoint.Id, this.myConnectionPoint.Name),
				};
			}
		}

		public string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				// Nothing is written or raised when the name is unchanged.
				if (this.name != value)
				{
					this.name = value;
					if (selectionProject != null)
						selectionProject.Description = value;
					// The new name is stored in the header, the data file is rewritten, and then
					// the temporary folder is repacked into the archive. The write must come first
					// so the repacked archive carries the new name.
					if (myConnData != null)
					{
						myConnData.Header.Name = this.name;
						DataSerializer<ConModeler.Data.ConDataContract>.WriteXML(chkFileC, this.con);

						ProjectCompressor CSCompress = new ProjectCompressor();
						CSCompress.Compress(projTempDir, fileName, "-t7z", false);
					}

					this.RaisePropertyChanged("Name");
				}

			}
		}




		/// <summary>
		/// Start Recalculation and set status and icon to "In queue"
		/// </summary>
		internal void StartAnalysis()
		{
			// Setting this raises change notices for both visibility properties.
			this.IsAnylysed = true;
		}

		/// <summary>
		/// Returns early, leaving connection data untouched, for an empty file name, a ".selection"
		/// extension or a missing file. Any exception is caught here, so callers only see
		/// myConnData left unset.
		/// </summary>
		private void OpenIdeaProject()
		{
			try
			{
				if (String.IsNullOrEmpty(fileName))
					return;
				var prName = Path.GetFileNameWithoutExtension(fileName);
				if (Path.GetExtension(fileName) == ".selection")
					return;


				if (!File.Exists(fileName))
					return;
				// The temporary folder name is the project name plus the first eight characters of
				// a new GUID, so each call unpacks into a separate folder.
				projTempDir = IdeaProject.MainTempDirectory + @"\" + prName + Guid.NewGuid().ToString().Substring(0, 8);

				IdeaProject ideaProject = new IdeaProject(null);
				SyneLin.IdeaProject.IdeaProjectTools.ExtractProjectToDir(fileName, projTempDir);
				ideaProject.DeleteTempDirOnClose = true;


				string dataDirPath = Path.Combine(projTempDir, DefaultFileNames.ModelerDataDirectory);
				// Takes the first matching data file; if none matches, indexing throws and the
				// catch below ends the method.
				chkFileC = Directory.GetFiles(dataDirPath, "Data.ws*", SearchOption.TopDirectoryOnly)[0];
				// Only ".ideacon" archives, compared without regard to case, are deserialized;
				// other extensions leave con and myConnData as they were.
				if (String.Equals(Path.GetExtension(fileName), ".ideacon", StringComparison.OrdinalIgnoreCase))
				{
					using (FileStream fs = File.OpenRead(chkFileC))
					{
						con = DataSerializer<ConModeler.Data.ConDataContract>.ReadXML(fs);
						if (con.Connections.Any())
						{
							// Only the first connection in the dictionary is used.
							var first = con.Connections.FirstOrDefault();
							myConnData = first.Value;

						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		private static void ExtraxtToDir(ref IdeaProject ideaProject, string projectFileName, string projectWorkingDir)
		{
		}

		#region IConnection
		public object UserData { get; set; }

		public string Date
		{
			get
			{
				return this.date;
			}
			set
			{
				this.date = value;
				this.RaisePropertyChanged("Date");
			}
		}

		public string FileName
		{
			get { return this.fileName; }
			set
			{
				fileName = value;
				this.RaisePropertyChanged("FileName");
			}
		}

		public bool IsIOMInMKP_OK
		{
			get
			{
				return this.isIOMInMKP_OK;
			}
			set
			{
				this.isIOMInMKP_OK = value;
				this.RaisePropertyChanged("IsIOMInMKP_OKFlag");
			}
		}

		public int DesignCode { get; set; }

		public string GetSelectionFileName()
		{
			return string.Empty;
		}
		#endregion

		#region IViewModel
		/// <summary>
		/// Recursively deletes the temporary folder, ignoring any delete errors, then clears
		/// results, drops the thumbnail and marks the project as not opened, which hides the
		/// calculation view.
		/// </summary>
		public void Dispose()
		{
			if (projTempDir != null || projTempDir != String.Empty)
			{
				try
				{
					if (Directory.Exists(projTempDir))
						Directory.Delete(projTempDir, true);

				}
				catch (Exception)
				{

				}
			}

			myResults.Clear();
			this._MiniatureApp = null;
						
			projectIsOpenned = false;
		}
		#endregion
	}
}
