/*
 * Drives the dialog that publishes a connection design item, with its picture and project data, to
 * a chosen design set. OnInit restores saved values and loads the writable design sets on a
 * background task, then selects a set and fills the property grid on the UI thread. The grid edits
 * this object's properties, most of which write straight through to CdiToPublish. OnPublishCmd
 * validates the input, checks that the publisher is available, publishes, and reports success or
 * failure through the label, the buttons and the error handler. OnClose stores the chosen set's
 * index for the next session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using ConDesignBrowserUI.Converters;
using ConDesignBrowserUI.Helpers;
using ConDesignBrowserUI.Properties;
using ConDesignBrowserUI.PropertyGrid;
using SyneLin.Controls;
using SyneLin.Controls.PropertyGrid;
using PrideZa.AppErrorHandler.Interfaces;
using PrideZa.Common.Memento;
using PrideZa.ConDesignProposer.Common;
using LoadTransferType = SyneLin.OpenModel.Connection.LoadTransferType;
using PrideZa.ConDesignProposer.Common.Exceptions;
using PrideZa.Diagnostics;
using PrideZa.Mvvm.Command;
using PrideZa.Mvvm.Vm;
using PrideZa.PropertyGrid;
using PrideZa.PropertyGrid.Presentation;
using Resources = ConDesignBrowserUI.Properties.Resources;

namespace ConDesignBrowserUI.ViewModel;

public class PublisherDlgVM : BindableBase
{
	private ConDesignSet myDesignSet;

	private IDictionary<string, IPropertyGridItem> propertyCollection;

	private readonly IErrorHandler errorHandler;

	/// <summary>
	/// Writable design sets plus any placeholder sets, sorted by type; CDSIndex indexes this list,
	/// not the filtered CDSList.
	/// </summary>
	private List<ConDesignSet> myCDSList = new List<ConDesignSet>();

	private bool closeBtnEnabled = true;

	private bool publishBtnEnabled = true;

	private string publishingLabelText = string.Empty;

	private readonly IPropertyGrid propertyGrid;

	private bool isPublishing;

	/// <summary>
	/// Set when a publish starts so that CanPublishCmd returns false, and reset on most failure
	/// paths so the user can retry.
	/// </summary>
	private bool isAlreadyPublished;

	/// <summary>
	/// Result of the last availability check; SetLabelTextAndClose closes the window only when it
	/// is true.
	/// </summary>
	private bool isAvailable;

	private IConDesignRepository myRepository;

	private IPublisher myPublisher;

	private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("con.browser.publishdlg");

	private byte[] IdeaConProjectToPublish { get; set; }

	public ConDesignItem CdiToPublish { get; set; }

	private IMementoService? MementoService { get; set; }

	public DelegateCommand<object> PublishCmd { get; }

	public PublisherDlgVM(ConDesignItem designItem, byte[] picture, byte[] ideaConProjectData, IConDesignRepository repository, IPublisher publisher, IMementoService? mementoService, IErrorHandler errorHandler, IPropertyGrid propertyGrid)
	{
		// -1 means no stored selection; OnInit's memento load may replace it before the sets are
		// read.
		CDSIndex = -1;
		MementoService = mementoService;
		CdiToPublish = designItem;
		Picture = picture;
		IdeaConProjectToPublish = ideaConProjectData;
		myRepository = repository;
		myPublisher = publisher;
		this.errorHandler = errorHandler;
		// Each property is assigned its own current value, which writes the same value back to the
		// item and raises its change notification.
		LoadingTransferType = CdiToPublish.LoadTransferType;
		AllowApplyingParametricTables = CdiToPublish.IsParametric;
		PublishCmd = new DelegateCommand<object>(OnPublishCmd, CanPublishCmd);
		this.propertyGrid = propertyGrid;
	}

	public void SetPropertyGrid()
	{
		PublishPGVM objects = new PublishPGVM(this);
		this.propertyGrid.SetObjects(objects);
	}

	public IPropertyGridController PropertyGridController => this.propertyGrid.Controller;

	public IEnumerable<IPropertyGridItem> PropertyCollection
	{
		get
		{
			// Built once and cached, so the parametric row is included or left out according to
			// the flag at first access.
			if (propertyCollection == null)
			{
				propertyCollection = BuildProperties();
			}
			// Each call returns a new list over the cached items.
			return propertyCollection.Values.ToList();
		}
	}

	public ManufacturingTypes ConType => CdiToPublish.DesignData.Manufacture.ManufacturingType;

	public ConDesignSet CDS
	{
		get
		{
			return myDesignSet;
		}
		set
		{
			myDesignSet = value;
			RaisePropertyChanged("CDS");
		}
	}

	/// <summary>
	/// Marked for the memento service, which OnInit loads and OnClose stores.
	/// </summary>
	[Memento]
	public string Name
	{
		get
		{
			return CdiToPublish.Name;
		}
		set
		{
			CdiToPublish.Name = value;
			RaisePropertyChanged("Name");
		}
	}

	[Memento]
	public LoadTransferType LoadingTransferType
	{
		get
		{
			return CdiToPublish.LoadTransferType;
		}
		set
		{
			CdiToPublish.LoadTransferType = value;
			RaisePropertyChanged("LoadingTransferType");
		}
	}

	public bool AllowApplyingParametricTables
	{
		get
		{
			return CdiToPublish.IsParametric;
		}
		set
		{
			CdiToPublish.IsParametric = value;
			RaisePropertyChanged("AllowApplyingParametricTables");
		}
	}

	/// <summary>
	/// Local sets are left out of the combo box, and each remaining set is paired with a display
	/// name for its type.
	/// </summary>
	public IEnumerable<GALVENO.UI.Common.Controls.ListItemData> CDSList => from x in myCDSList
		where x.Type != ConDesignSetType.Local
		select new GALVENO.UI.Common.Controls.ListItemData(x, Helpers.Mapper.MapDesignSetTypeToName(x.Type));

	public byte[] Picture { get; private set; }

	public bool CancelButtonEnabled
	{
		get
		{
			return closeBtnEnabled;
		}
		set
		{
			closeBtnEnabled = value;
			RaisePropertyChanged("CancelButtonEnabled");
		}
	}

	public bool PublishButtonEnabled
	{
		get
		{
			return publishBtnEnabled;
		}
		set
		{
			publishBtnEnabled = value;
			RaisePropertyChanged("PublishButtonEnabled");
		}
	}

	public bool IsPublishing
	{
		get
		{
			return isPublishing;
		}
		set
		{
			isPublishing = value;
			// Publishing disables both buttons and shows the progress text, and clearing it
			// restores them.
			if (!isPublishing)
			{
				PublishingLabelText = string.Empty;
				CancelButtonEnabled = true;
				PublishButtonEnabled = true;
			}
			else
			{
				PublishingLabelText = Resources.Publishing;
				CancelButtonEnabled = false;
				PublishButtonEnabled = false;
			}
			RaisePropertyChanged("IsPublishing");
		}
	}

	public string PublishingLabelText
	{
		get
		{
			return publishingLabelText;
		}
		set
		{
			publishingLabelText = value;
			RaisePropertyChanged("PublishingLabelText");
		}
	}

	/// <summary>
	/// Stored position of CDS in myCDSList; it is only meaningful if the same sets come back in the
	/// same sorted order.
	/// </summary>
	[Memento]
	public int CDSIndex { get; set; }

	public void OnInit()
	{
		MementoService?.LoadValues(this);
		ReadDesignSets(myRepository);
		// Reads the property only for the effect of its getter; the value is discarded.
		_ = myRepository.ConDesignItems;
	}

	public void OnClose()
	{
		CDSIndex = myCDSList.IndexOf(CDS);
		MementoService?.StoreValues(this);
	}

	private Task ReadDesignSets(IConDesignRepository repository)
	{
		// Reading sets and adding placeholders runs off the UI thread, while property
		// notifications and grid setup are marshalled back through MessageDialog.ActionTreadSafe.
		return Task.Run(delegate
		{
			foreach (ConDesignSet designSet in repository?.ConDesignSets)
			{
				// Read-only sets cannot be published to, so they never enter the list.
				if (!designSet.ReadOnly)
				{
					myCDSList.Add(designSet);
				}
			}
			FindMissingSet();
			MessageDialog.ActionTreadSafe(delegate
			{
				RaisePropertyChanged("CDSList");
				// Selection order is a valid stored index first, then the first set when none is
				// chosen, then the set whose Id matches the current one. For example, CDSIndex 1
				// with three sets selects the second set in sorted order.
				if (CDSIndex != -1 && myCDSList != null && myCDSList.Count > CDSIndex)
				{
					try
					{
						CDS = myCDSList[CDSIndex];
					}
					catch
					{
					}
				}
				else if (CDS == null)
				{
					CDS = myCDSList.FirstOrDefault();
				}
				else
				{
					CDS = myCDSList.FirstOrDefault((ConDesignSet itm) => CDS.Id == itm.Id);
				}
				// The grid is set only after CDS is chosen, so the combo box opens with a
				// selection.
				SetPropertyGrid();
			});
		});
	}

	private bool CanPublishCmd(object window)
	{
		return !isAlreadyPublished;
	}

	/// <summary>
	/// async void, so any exception thrown before the first await (for example in Validate or when
	/// reading myDesignSet.Id) escapes to the caller.
	/// </summary>
	public async void OnPublishCmd(object window)
	{
		// An empty result means valid. Otherwise the message falls through to the error dialog at
		// the end.
		string propVal = Validate(CDS);
		if (string.IsNullOrEmpty(propVal))
		{
			CdiToPublish.ConDesignSetId = myDesignSet.Id;
			IsPublishing = true;
			// Blocks a second publish while this one is running, and after it succeeds.
			isAlreadyPublished = true;
			try
			{
				isAvailable = await myPublisher.IsAvailableAsync();
				if (isAvailable)
				{
					try
					{
						await myPublisher.PublishAsync(CdiToPublish, Picture, IdeaConProjectToPublish, CancellationToken.None, CDS.Type);
						// On success the flag stays set, and the window closes after the timeout.
						SetLabelTextAndClose(Resources.PublishSuccessful, window, closeWindow: true);
						if (CdiToPublish.IsParametric)
						{
							ideaLogger.LogEventInformation(new PrideZa.Diagnostics.UserEvents.ParametricTemplatePublishedEvent(CDS.Type.ToString()));
						}
						ideaLogger.LogEventInformation(new PrideZa.Diagnostics.UserEvents.PublishEvent(CdiToPublish.ConDesignSetId.ToString(), CDS.Type.ToString()));
						ideaLogger.LogInformation("Published template has parameters. IsParametricTemplateUsed: {IsParametricTemplateUsed},  CDS: {CDS}, ", CdiToPublish.IsParametric, CDS.Type.ToString());
					}
					catch (Exception e)
					{
						// Exact type match, so subclasses of PublishException take the
						// general-error branch.
						if (e.GetType() == typeof(PublishException))
						{
							switch ((e as PublishException).PublishFailReason)
							{
							case PublishFailReason.PublishFailed:
								await errorHandler.HandleErrorAsync(ideaLogger, e, "OnPublishCmd : Publish was not successful.", null, new PrideZa.AppErrorHandler.ErrorHandlingParameters
								{
									DialogMessage = Resources.PublishFailed
								});
								break;
							case PublishFailReason.SyncFailed:
								// A failed sync is reported as a warning instead of an error.
								await errorHandler.HandleWarningAsync(ideaLogger, e, "OnPublishCmd : Sync was not successful.", null, new PrideZa.AppErrorHandler.ErrorHandlingParameters
								{
									DialogMessage = Resources.SyncFailed
								});
								break;
							default:
								await errorHandler.HandleErrorAsync(ideaLogger, e, "OnPublishCmd : An unknown error has occured.", null, new PrideZa.AppErrorHandler.ErrorHandlingParameters
								{
									DialogMessage = Resources.PublishGeneralError
								});
								break;
							}
						}
						else
						{
							await errorHandler.HandleErrorAsync(ideaLogger, e, "OnPublishCmd : An unknown error has occured.", null, new PrideZa.AppErrorHandler.ErrorHandlingParameters
							{
								DialogMessage = Resources.PublishGeneralError
							});
						}
						// Every exception from PublishAsync re-enables the dialog for another
						// attempt.
						IsPublishing = false;
						isAlreadyPublished = false;
					}
				}
				else
				{
					ideaLogger.LogDebug("OnPublishCmd : Service is not available.");
					MessageDialog.Error(Resources.ServiceIsNotAvailable);
					isAlreadyPublished = false;
					IsPublishing = false;
				}
				return;
			}
			catch (HttpRequestException httpRequestException)
			{
				IsPublishing = false;
				// Unlike the other failure paths, the flag stays set here, so CanPublishCmd keeps
				// returning false for this dialog.
				isAlreadyPublished = true;
				await errorHandler.HandleErrorAsync(ideaLogger, httpRequestException, "OnPublishCmd : Publish", null, new PrideZa.AppErrorHandler.ErrorHandlingParameters
				{
					DialogMessage = Resources.PublishFailed
				});
				return;
			}
			catch (Exception generalException)
			{
				IsPublishing = false;
				isAlreadyPublished = false;
				await errorHandler.HandleErrorAsync(ideaLogger, generalException, "OnPublishCmd : Publish", null, new PrideZa.AppErrorHandler.ErrorHandlingParameters
				{
					DialogMessage = Resources.PublishFailed
				});
				return;
			}
		}
		MessageDialog.Error(propVal);
	}

	/// <summary>
	/// The window argument is closed only when it is a Window. The Publish button stays disabled
	/// because only Cancel is re-enabled here.
	/// </summary>
	private void SetLabelTextAndClose(string labelText, object window, bool closeWindow = false)
	{
		PublishingLabelText = labelText;
		CancelButtonEnabled = true;
		if (isAvailable && closeWindow)
		{
			UITimeout.SetTimeout(2000, delegate
			{
				(window as Window)?.Close();
			});
		}
	}

	/// <summary>
	/// Each of the private and shared types gets a placeholder set if the list has none of it. The
	/// placeholders carry only a type and a name, so items published to them keep the default set
	/// id. Sorting by Type puts the sets in enum order. OrderBy is stable, so sets of the same type
	/// keep their read order.
	/// </summary>
	private void FindMissingSet()
	{
		bool privateSetFound = false;
		bool companySetFound = false;
		foreach (ConDesignSet myCDS in myCDSList)
		{
			if (myCDS.Type == ConDesignSetType.Private)
			{
				privateSetFound = true;
				ideaLogger.LogDebug("Private design set was found with id {ConBrowser_DesignSetId}.", myCDS.Id);
			}
			if (myCDS.Type == ConDesignSetType.Shared)
			{
				companySetFound = true;
				ideaLogger.LogDebug("Company design set was found with id {ConBrowser_DesignSetId}.", myCDS.Id);
			}
		}
		if (!privateSetFound)
		{
			ideaLogger.LogDebug("Private design set was not found. Next published item will have default design set id.");
			ConDesignSet privateSet = new ConDesignSet
			{
				Type = ConDesignSetType.Private,
				Name = PrideZa.Translation.Resources.Publish_PrivateSet
			};
			myCDSList.Add(privateSet);
		}
		if (!companySetFound)
		{
			ideaLogger.LogDebug("Company design set was not found. Next published item will have default design set id.");
			ConDesignSet companySet = new ConDesignSet
			{
				Type = ConDesignSetType.Shared,
				Name = PrideZa.Translation.Resources.Publish_CompanySet
			};
			myCDSList.Add(companySet);
		}
		myCDSList = myCDSList.OrderBy((ConDesignSet x) => x.Type).ToList();
	}

	/// <summary>
	/// The parameter shadows the CDS property. Name is checked through both CdiToPublish.Name and
	/// the Name property, which read the same value, so null, empty or whitespace-only names fail.
	/// </summary>
	public string Validate(ConDesignSet CDS)
	{
		if (CDS == null)
		{
			return Resources.NoDataset;
		}
		if (string.IsNullOrEmpty(CdiToPublish.Name) || string.IsNullOrWhiteSpace(Name))
		{
			return Resources.MissingName;
		}
		return null;
	}

	/// <summary>
	/// Property names passed as strings must match this class's property names, because the grid
	/// items bind to this object by those names.
	/// </summary>
	private IDictionary<string, IPropertyGridItem> BuildProperties()
	{
		PGBuilder builder = new PGBuilder();
		builder.AddCategory("PROPS", Resources.Properties);
		builder.AddString("PROPS", "Name", Resources.Name, Resources.CDI_Name, this);
		builder.AddLoadTransferButtons("PROPS", "LoadingTransferType", Resources.LoadingType, CdiToPublish.LoadTransferType, Resources.LoadingType_Tooltip, this);
		builder.AddTextBlock("PROPS", "ConType", Resources.Connectors, Resources.CDI_Type, ManufacturingTypeToDisplayValueConverter.Instance, this, isReadOnly: true);
		ComboBoxPGItem comboBoxPGItem = new ComboBoxPGItem("PROPS", "CDS", Resources.CDS, this)
		{
			DisplayMemberPath = "DisplayValue",
			SelectedValuePath = "Value"
		};
		// Binding ItemsSource to CDSList lets the RaisePropertyChanged("CDSList") call after the
		// background read refresh the choices.
		Binding binding = new Binding("CDSList")
		{
			Source = this
		};
		comboBoxPGItem.SetBinding(ComboBoxPGItem.ItemsSourceProperty, binding);
		comboBoxPGItem.ToolTip = CdsTooltip;
		builder.AddCustomItem(comboBoxPGItem, "cds");
		// The parametric checkbox appears only for items that were parametric when the grid was
		// first built.
		if (AllowApplyingParametricTables)
		{
			builder.AddBool("PROPS", "AllowApplyingParametricTables", Resources.ConnectionType_Parametric, Resources.Parametric_Tooltip, this);
		}
		return builder.GetResult();
	}

	/// <summary>
	/// Builds a new two-row grid on each access. Each row holds a bold lead phrase followed by
	/// normal text, one for the private set and one for the company set, and wraps at 300 units.
	/// </summary>
	private Grid CdsTooltip
	{
		get
		{
			Grid grid = new Grid
			{
				MaxWidth = 300.0,
				Margin = new Thickness(3.0, 3.0, 3.0, 3.0)
			};
			grid.RowDefinitions.Add(new RowDefinition());
			grid.RowDefinitions.Add(new RowDefinition());
			TextBlock privateTextBlock = new TextBlock
			{
				MaxWidth = 300.0,
				TextWrapping = TextWrapping.Wrap
			};
			TextBlock companyTextBlock = new TextBlock
			{
				MaxWidth = 300.0,
				TextWrapping = TextWrapping.Wrap
			};
			Run privateBoldRun = new Run
			{
				FontWeight = FontWeights.Bold,
				Text = Resources.CDS_private_bold_text + " "
			};
			Run privateNormalRun = new Run
			{
				FontWeight = FontWeights.Normal,
				Text = Resources.CDS_private_normal_text
			};
			Run companyBoldRun = new Run
			{
				FontWeight = FontWeights.Bold,
				Text = Resources.CDS_company_bolt_text + " "
			};
			Run companyNormalRun = new Run
			{
				FontWeight = FontWeights.Normal,
				Text = Resources.CDS_company_normal_text
			};
			privateTextBlock.Inlines.Add(privateBoldRun);
			privateTextBlock.Inlines.Add(privateNormalRun);
			companyTextBlock.Inlines.Add(companyBoldRun);
			companyTextBlock.Inlines.Add(companyNormalRun);
			Grid.SetRow(privateTextBlock, 0);
			Grid.SetRow(companyTextBlock, 1);
			grid.Children.Add(privateTextBlock);
			grid.Children.Add(companyTextBlock);
			return grid;
		}
	}
}
