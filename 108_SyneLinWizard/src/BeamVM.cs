/*
 * View model for one member at a node in the wizard, holding its id, cross-section id, design
 * objects and how it joins the node. Member type and role drive each other through the setters. An
 * Ended member drops its connected beam, a Continuous one marks its connected beam Merged and
 * passes its role to it, and a Merged one takes Bearing from its connected beam. Setting Bearing
 * also clears that role on the other members of the wizard's selected node, and several setters
 * ask the wizard to redraw Scene2D. Display strings come from static lookup tables and the
 * project's cross-section container.
 */
using PrideZa.Configurator.ViewModels;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using SyneLin.Controls.PropertyGrid;
using GALVENO.StructModel;
using System.Windows;
using SyneLin.OpenModel.Node;
using GALVENO.Geometry3D;
using GALVENO.Common.CheckMember;
using GALVENO.StructModel.Structure;
using SyneLin.OpenModel.CrossSection;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.DataModel;
using SyneLin.Wizard.Properties;

namespace SyneLin.Wizard
{
    public class BeamVM : BIMBaseClass
  {
    private readonly BIMWizardVM bimWizardVM;
    IContainer<ICrossSection> cssContainer;

    /// <summary>
    /// Starts as an Ended member with no connected beam and id 0. The cross-section container is
    /// fetched once here and reused by the name getters.
    /// </summary>
    public BeamVM(BIMWizardVM bimWizardVM)
    {
      this.bimWizardVM = bimWizardVM;
      myMemberType = MemberTypeE.Ended;
      ConnectedBeam = null;
      Id = 0;

      cssContainer = bimWizardVM.IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.GetContainer<ICrossSection>();
    }

    string name;

    public string Name
    {
      // For example, name "B1" with cross-section "IPE200" gives "B1 (IPE200)", and an unknown
      // cross-section gives "B1 ()".
      get => name + " (" + NameOfCSS + ")";
      set { name = value; }
    }

    BeamVM myConnectedBeam;
    public BeamVM ConnectedBeam
    {
      get => myConnectedBeam;
      set
      {
        myConnectedBeam = value;
        // A Merged member takes Bearing from its new connected beam but otherwise keeps its own
        // role.
        if (myMemberType == MemberTypeE.Merged)
        {
          if (myConnectedBeam != null && myConnectedBeam.MyMemberRole == MemberRoleE.Bearing)
            MyMemberRole = MemberRoleE.Bearing;
          bimWizardVM.RaisePropertyChanged("Scene2D");
        }
        if (myMemberType == MemberTypeE.Continuous)
        {
          // A Continuous member makes its connected beam Merged. For Merged, the type setter
          // leaves that beam's own connection untouched.
          if (myConnectedBeam != null)
            myConnectedBeam.MyMemberType = MemberTypeE.Merged;
          bimWizardVM.RaisePropertyChanged("Scene2D");
        }
      }
    }
    public enum MemberTypeE
    {
      Continuous,
      Ended,
      Merged,
    };
    static TypeRecTempl<MemberTypeE>[] myTypeArray =
    {
      new TypeRecTempl<MemberTypeE>(MemberTypeE.Ended, Properties.Resources.Ended),
            new TypeRecTempl<MemberTypeE>(MemberTypeE.Continuous, Properties.Resources.Continous),
            new TypeRecTempl<MemberTypeE>(MemberTypeE.Merged, Properties.Resources.Merged),
    };

    private MemberTypeE myMemberType;

    public MemberTypeE MyMemberType
    {
      get => myMemberType;
      set
      {
        // The type is stored before ConnectedBeam is cleared, so the ConnectedBeam setter sees
        // Ended and skips its Merged and Continuous branches.
        myMemberType = value;
        switch (myMemberType)
        {
          case MemberTypeE.Ended:
            ConnectedBeam = null;
            break;
          case MemberTypeE.Continuous:
            break;
          case MemberTypeE.Merged:
            break;
        }
        // Notifies the display-string property MemberType, not MyMemberType.
        RaisePropertyChanged("MemberType");
      }
    }

    public System.Windows.Visibility UnRecognizedCSS
    {
      get
      {
        if (this.bimWizardVM == null ||
            this.bimWizardVM.OpenMessages == null ||
            this.bimWizardVM.OpenMessages.ErrorMessages == null)
        {
          return System.Windows.Visibility.Hidden;
        }

        // Visible only when the wizard's messages hold a BIMSTDCSS error whose reference matches
        // this member's Id.
        var ercss = this.bimWizardVM.OpenMessages.ErrorMessages.FirstOrDefault(er => er.ErrRef == Id && er.ErrorCode == OpenModel.Message.ErrorType.BIMSTDCSS);
        if (ercss != null)
          return System.Windows.Visibility.Visible;
        return System.Windows.Visibility.Hidden;
      }
      set
      {
        // The assigned value is ignored. Setting this only makes bindings read the getter again.
        this.RaisePropertyChanged("UnRecognizedCSS");
      }
    }

    public string MemberType
    {
      // Every enum value has an entry in the table, so the lookup always finds a name.
      get => myTypeArray.FirstOrDefault(o => o.Id == myMemberType).Name;
      set { }
    }

    public string NameOfCSS
    {
      get
      {
        cssContainer.GetElements().TryGetValue(CrossSectionId, out ICrossSection cs);
        if (cs != null)
          return cs.Name;
        return "";
      }
      set { }
    }
    public string EditOfCSS
    {
      get
      {
        cssContainer.GetElements().TryGetValue(CrossSectionId, out ICrossSection cs);
        if (cs != null)
          return "Edit of cross-section " + cs.Name;
        return "";
      }
      set { }
    }

    /// <summary>
    /// Nothing is shown with an empty display name.
    /// </summary>
    static TypeRecTempl<MemberRoleE>[] myRoleArray =
        {
      new TypeRecTempl<MemberRoleE>(MemberRoleE.Nothing, ""),
            new TypeRecTempl<MemberRoleE>(MemberRoleE.Bearing, Properties.Resources.Bearing),
    };

    protected override void BuildProperties()
    {
      AddCategory(DefaultCategory, "Properties");
      AddNumber(DefaultCategory, "Id",
          "Id", null, null, null, true);
      AddString(DefaultCategory, "Name", "Name", null, null, true);

    }


    public enum MemberRoleE
    {
      Nothing,
      Bearing
    };

    private MemberRoleE myMemberRole;

    public MemberRoleE MyMemberRole
    {
      get => myMemberRole;
      set
      {
        myMemberRole = value;
        RaisePropertyChanged("MemberRole");
      }
    }

    public TypeRecTempl<MemberRoleE> MemberRole
    {
      get => myRoleArray.FirstOrDefault(o => o.Id == myMemberRole);
      set
      {
        // Setting Bearing clears it on every other member in the selected node's list, leaving
        // this one as the only Bearing member there.
        this.myMemberRole = value.Id;
        foreach (var item in this.bimWizardVM.SelectedNode.MembersList)
        {
          if (item != this && myMemberRole == MemberRoleE.Bearing)
            item.MyMemberRole = MemberRoleE.Nothing;
        }
        if (this.myMemberRole == MemberRoleE.Bearing && this.myMemberType == MemberTypeE.Continuous && this.ConnectedBeam != null)
          this.ConnectedBeam.MyMemberRole = MemberRoleE.Bearing;
        // A Continuous member with a connection copies its role, Bearing or Nothing, onto the
        // connected beam.
        if (this.myMemberType == MemberTypeE.Continuous && this.ConnectedBeam != null)
          this.ConnectedBeam.MyMemberRole = MyMemberRole;
        RaisePropertyChanged("MemberRole");
        bimWizardVM.RaisePropertyChanged("Scene2D");
      }
    }

    public IList<TypeRecTempl<MemberTypeE>> MemberTypeList
    {
      get { return myTypeArray; }
    }

    public IList<TypeRecTempl<MemberRoleE>> MemberRoleList
    {
      get { return myRoleArray; }
    }

    /// <summary>
    /// Matched against ErrRef of the wizard's error messages in UnRecognizedCSS.
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// Key into the cross-section container. NameOfCSS and EditOfCSS return empty text when no
    /// entry matches.
    /// </summary>
    public int CrossSectionId { get; set; }

    public IMember1D Member1D { get; set; }
    public IDesignMember DesignMember { get; internal set; }

    private IMatrix44 myMatrix44;

    public IMatrix44 InitMatrix44 { get => myMatrix44; set => this.myMatrix44 = value; }
  }
}
