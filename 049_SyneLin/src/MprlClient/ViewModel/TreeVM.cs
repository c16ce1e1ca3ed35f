/*
 * Builds the hierarchy of view-model nodes for a table browser tree. TreeVM reads table
 * descriptions from the storage and nests them as main branch (library or user tables), container
 * type, group and table. It then appends user tables from the user database service under a Shapes
 * node, nested as material, category, shape type and table. Each level uses a find-or-create
 * helper that reuses a matching child or adds a new one, so each distinct key yields one node.
 * Refresh rebuilds everything, and the editable flag given at construction is applied to group and
 * table nodes.
 */
using PrideZa.LibItemsInProjectEditor.ViewModels;
using GALVENO.DataModel;
using CommunityToolkit.Mvvm.ComponentModel;
using SyneLin.MprlClient.View.StringMap;

using SyneLin.MprlModel;
using PrideZa.UserMprl;
using PrideZa.UserMprl.Infrastructure.Entities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace SyneLin.MprlClient.ViewModel
{
    public partial class TreeItemVM : ObservableObject, ICopyable
    {
        /// <summary>
        /// The generated IsExpanded and IsSelected properties raise PropertyChanged; the plain
        /// auto-properties below do not.
        /// </summary>
        [ObservableProperty]
        private bool _isExpanded;

        [ObservableProperty]
        private bool _isSelected;

        public string Name { get; set; }

        public bool IsUserTable { get; set; }

        public bool IsEditable
        {
            get; set;
        }

        public bool IsDeletable
        {
            get; set;
        }

        public Level Level
        {
            get; set;
        }

        public DatabaseTableDescription Tag
        {
            get; set;
        }

        /// <summary>
        /// Starts empty but can be replaced, including by null, which is why the builders below
        /// guard Children before adding.
        /// </summary>
        public ObservableCollection<TreeItemVM> Children { get; set; } = new ObservableCollection<TreeItemVM>();

        public TreeItemVM()
        {
            IsExpanded = false;
            IsSelected = false;
            IsEditable = false;
            IsDeletable = false;
        }

        /// <summary>
        /// MemberwiseClone copies field values only, so the copy shares its Children collection and
        /// Tag object with the original.
        /// </summary>
        public object GetShallowCopy()
        {
            return this.MemberwiseClone();
        }
    }

    /// <summary>
    /// User-tree node keyed by material; GetUserCssMaterialNode compares Material to find an
    /// existing node.
    /// </summary>
    internal class UserMprlMaterialTreeItemVM : TreeItemVM
    {
        public UserMprlMaterial Material { get; }

        public UserMprlMaterialTreeItemVM(UserMprlMaterial material)
        {
            this.Material = material;
            this.Level = Level.Container;
            Name = material.ToString();
        }
    }

    /// <summary>
    /// Sits at the same Container level as the material node above it and is keyed by the dialog
    /// tab.
    /// </summary>
    internal class UserMprlCategoryTreeItemVM : TreeItemVM
    {
        public CssDialogTabs Category { get; }

        public UserMprlCategoryTreeItemVM(CssDialogTabs category)
        {
            this.Category = category;
            this.Level = Level.Container;
            Name = category.ToString();
        }
    }

    /// <summary>
    /// Keyed by ShapeId; its Name is assigned by the caller from the button's tooltip.
    /// </summary>
    internal class UserMprlTypeTreeItemVM : TreeItemVM
    {
        public Guid ShapeId { get; }

        public UserMprlTypeTreeItemVM(Guid shapeId)
        {
            this.ShapeId = shapeId;
            this.Level = Level.Group;
            this.IsDeletable = false;
            this.IsEditable = false;
        }
    }

    /// <summary>
    /// Leaf for one user table, and the only user-tree node marked deletable.
    /// </summary>
    internal class UserMprlTableTreeItemVM : TreeItemVM
    {
        public Table Table { get; }

        public UserMprlTableTreeItemVM(Table table)
        {
            this.Table = table;
            this.Level = Level.Table;
            this.Name = table.Name;
            this.IsDeletable = true;
            this.IsEditable = false;
        }
    }


    public partial class TreeVM : ObservableObject
    {
        /// <summary>
        /// Replaced on every Refresh; GetTableDescription searches this list rather than the tree
        /// nodes.
        /// </summary>
        private IList<DatabaseTableDescription> _treeModel;

        private readonly IStorage _storage;
        private readonly IUserMprlDatabaseService _userMprlDatabaseService;

        [ObservableProperty()]
        private ObservableCollection<TreeItemVM> _treeRoot;
        private readonly bool _isEditable;

        /// <summary>
        /// A null filter is replaced by a new MprlFilter and a null service by
        /// AppDataUserMprlDatabaseService. The tree is built right away, so storage must already be
        /// usable.
        /// </summary>
        public TreeVM(IStorage storage, IMprlFilter filter, bool editable = false, IUserMprlDatabaseService userMprlDatabaseService = null)
        {
            if (filter == null)
            {
                filter = new MprlFilter();
            }
            _userMprlDatabaseService = userMprlDatabaseService ?? new AppDataUserMprlDatabaseService();
            _storage = storage;
            _isEditable = editable;

            this.Refresh(filter);
        }

        /// <summary>
        /// Rebuilds the tree from scratch with new nodes, so expansion and selection states of the
        /// old nodes are lost.
        /// </summary>
        public void Refresh(IMprlFilter filter)
        {
            _treeModel = _storage.GetDatabaseTree(filter);
            CreateTree();
        }

        /// <summary>
        /// Returns null when no description has the header's table id; if several match, the first
        /// in storage order wins.
        /// </summary>
        public DatabaseTableDescription GetTableDescription(IMprlElementHeader header)
        {
            return _treeModel.FirstOrDefault(x => x.TableUniqueID == header.DatabaseTableUniqueId);
        }

        /// <summary>
        /// Level and IsUserTable are written on every pass, even when a helper returns an existing
        /// node. The values stay consistent because each branch only ever receives tables with the
        /// same UserTable flag.
        /// </summary>
        private void CreateTree()
        {
            TreeRoot = new ObservableCollection<TreeItemVM>();

            foreach (var item in _treeModel)
            {
                TreeItemVM contType;
                TreeItemVM group;

                var mainBranch = GetMainBranch(TreeRoot, item);
                mainBranch.Level = Level.Branch;
                mainBranch.IsUserTable = item.UserTable;

                contType = GetContainerTypeTreeItem(mainBranch, item);
                contType.Level = Level.Container;
                contType.IsUserTable = item.UserTable;

                group = GetGroup(contType, item);
                group.Level = Level.Group;
                group.IsEditable = _isEditable;
                group.IsDeletable = _isEditable;
                group.IsUserTable = item.UserTable;

                // One leaf per description, carrying that description in Tag.
                var subitem = new TreeItemVM()
                {
                    Name = item.TableName,
                    Tag = item
                };

                subitem.IsEditable = _isEditable;
                subitem.IsDeletable = _isEditable;
                subitem.Level = Level.Table;
                subitem.IsUserTable = item.UserTable;

                group.Children ??= new ObservableCollection<TreeItemVM>();
                group.Children.Add(subitem);
            }

            // User tables are added after the library branches, so their Shapes node always comes
            // last in the root.
            CreateUserTree(TreeRoot);

            // The setter already raised a change when the empty collection was assigned; this
            // second raise comes after filling so bindings see the complete tree.
            OnPropertyChanged(nameof(TreeRoot));
        }

        /// <summary>
        /// Blocks until the repository's asynchronous GetAll completes. The Shapes node is added
        /// only when at least one table exists.
        /// </summary>
        private void CreateUserTree(ObservableCollection<TreeItemVM> rootNodes)
        {
            var dbTables = _userMprlDatabaseService.TableRepository.GetAll().GetAwaiter().GetResult();

            TreeItemVM shapesNode = new TreeItemVM()
            {
                Name = "Shapes"
            };

            if (dbTables.Count > 0)
            {
                rootNodes.Add(shapesNode);
            }

            foreach (var dbTable in dbTables)
            {
                // Each table's ShapeId must match a button, or First throws
                // InvalidOperationException. Tables sharing a ShapeId end up under one shape node.
                var button = CssDialogData.Buttons.First(x => x.Id == dbTable.ShapeId);
                var materialNode = GetUserCssMaterialNode(button, shapesNode);
                var tabNode = GetUserCssCategoryNode(button, materialNode);
                var shapeNode = GetUserCssTypeNode(button, tabNode);

                UserMprlTableTreeItemVM tableItem = new UserMprlTableTreeItemVM(dbTable);
                shapeNode.Children.Add(tableItem);
            }
        }

        /// <summary>
        /// Matches a root node that has a Tag and the same UserTable flag, so at most two main
        /// branches arise. Nodes without a Tag, such as the Shapes node, never match. A new branch
        /// keeps the first table that created it as its Tag.
        /// </summary>
        private static TreeItemVM GetMainBranch(ObservableCollection<TreeItemVM> root, DatabaseTableDescription table)
        {
            var mainBranch = root.FirstOrDefault(item =>
            {
                if (item.Tag == null)
                    return false;

                if (item.IsUserTable == table.UserTable)
                    return true;

                return false;
            });

            if (mainBranch == null)
            {
                mainBranch = new TreeItemVM();
                if (table.UserTable)
                {
                    mainBranch.Name = Properties.Resources.UserTables;
                }
                else
                {
                    mainBranch.Name = Properties.Resources.MPRL;
                }
                mainBranch.Tag = table;
                mainBranch.IsUserTable = table.UserTable;

                root.Add(mainBranch);
            }
            
            return mainBranch;
        }

        /// <summary>
        /// Children are matched by the container type of their Tag. A container type outside the
        /// five listed leaves the new node without a Name.
        /// </summary>
        private static TreeItemVM GetContainerTypeTreeItem(TreeItemVM mainBranch, DatabaseTableDescription table)
        {
            TreeItemVM contType;

            mainBranch.Children ??= new ObservableCollection<TreeItemVM>();
            contType = mainBranch.Children.FirstOrDefault(item =>
            {
                if (item.Tag == null)
                    return false;

                if (item.Tag.ContainerType == table.ContainerType)
                    return true;

                return false;
            });

            if (contType == null)
            {
                contType = new TreeItemVM();
                if (table.ContainerType == TableContainerType.PROFILE)
                {
                    contType.Name = Properties.Resources.CrossSection;
                }
                else if (table.ContainerType == TableContainerType.MATERIAL)
                {
                    contType.Name = Properties.Resources.Material;
                }
                else if (table.ContainerType == TableContainerType.THICKNESS)
                {
                    contType.Name = Properties.Resources.SheetThickness;
                }
                else if (table.ContainerType == TableContainerType.STEEL_STRANDS)
                {
                    contType.Name = Properties.Resources.SteelStrands;
                }
                else if (table.ContainerType == TableContainerType.FASTENERS)
                {
                    contType.Name = Properties.Resources.Fasteners;
                }

                contType.Tag = table;
                mainBranch.Children.Add(contType);
            }
            
            return contType;
        }

        /// <summary>
        /// The group name is replaced by its MprlStringMap entry when that entry exists and is not
        /// null. Groups are then matched by this displayed name, so different raw names that map to
        /// the same text share one group, whose Tag is the first table placed in it.
        /// </summary>
        private TreeItemVM GetGroup(TreeItemVM contType, DatabaseTableDescription table)
        {
            string tableGroupName = table.GroupName;

            if (MprlStringMap.MprlString.ContainsKey(tableGroupName))
            {
                MprlStringMap.MprlString.TryGetValue(tableGroupName, out string oValue);
                var val = oValue as string;
                if (val != null)
                {
                    tableGroupName = val;
                }
            }

            if (contType.Children == null)
            {
                contType.Children = new ObservableCollection<TreeItemVM>();
                var item = new TreeItemVM() { Name = tableGroupName, Tag = table };
                contType.Children.Add(item);

                return item;
            }
            else
            {
                var group = contType.Children.FirstOrDefault(item => item.Name == tableGroupName);
                if (group == null)
                {
                    var item = new TreeItemVM() { Name = tableGroupName, Tag = table };
                    contType.Children.Add(item);
                    return item;
                }

                return group;
            }
        }

        /// <summary>
        /// Material nodes sit directly under the Shapes node, and several tabs share one material
        /// node through GetMaterial.
        /// </summary>
        private static TreeItemVM GetUserCssMaterialNode(CssDialogButton button, TreeItemVM root)
        {
            UserMprlMaterial material = GetMaterial(button.Tab);

            var materialNode = root.Children.OfType<UserMprlMaterialTreeItemVM>().FirstOrDefault(x => x.Material == material);

            if (materialNode == null)
            {
                materialNode = new UserMprlMaterialTreeItemVM(material);
                root.Children.Add(materialNode);
            }

            return materialNode;
        }

        private static TreeItemVM GetUserCssCategoryNode(CssDialogButton button, TreeItemVM materialNode)
        {
            var categoryVM = materialNode.Children.OfType<UserMprlCategoryTreeItemVM>().FirstOrDefault(x => x.Category == button.Tab);

            if (categoryVM == null)
            {
                categoryVM = new UserMprlCategoryTreeItemVM(button.Tab);
                materialNode.Children.Add(categoryVM);
            }

            return categoryVM;
        }

        private static TreeItemVM GetUserCssTypeNode(CssDialogButton button, TreeItemVM categoryNode)
        {
            var typeVM = categoryNode.Children.OfType<UserMprlTypeTreeItemVM>().FirstOrDefault(x => x.ShapeId == button.Id);

            if (typeVM == null)
            {
                typeVM = new UserMprlTypeTreeItemVM(button.Id) { Name = button.ToolTip };
                categoryNode.Children.Add(typeVM);
            }

            return typeVM;
        }

        /// <summary>
        /// ConcreteBasic, ConcreteAdvanced, Composite and DRD map to Concrete, and Timber maps to
        /// Timber. SteelRolled, SteelWeldedComposed and ColdFormed map to Steel, and Cfst, Other,
        /// Parameters and any other value also fall through to Steel.
        /// </summary>
        private static UserMprlMaterial GetMaterial(CssDialogTabs tab)
        {
            switch (tab)
            {
                case CssDialogTabs.ConcreteBasic:
                    return UserMprlMaterial.Concrete;

                case CssDialogTabs.ConcreteAdvanced:
                    return UserMprlMaterial.Concrete;

                case CssDialogTabs.SteelRolled:
                    return UserMprlMaterial.Steel;

                case CssDialogTabs.SteelWeldedComposed:
                    return UserMprlMaterial.Steel;

                case CssDialogTabs.ColdFormed:
                    return UserMprlMaterial.Steel;

                case CssDialogTabs.Composite:
                    return UserMprlMaterial.Concrete;

                case CssDialogTabs.DRD:
                    return UserMprlMaterial.Concrete;

                case CssDialogTabs.Timber:
                    return UserMprlMaterial.Timber;

                case CssDialogTabs.Cfst:
                    break;
                case CssDialogTabs.Other:
                    break;
                case CssDialogTabs.Parameters:
                    break;
            }

            return UserMprlMaterial.Steel;
        }
    }
}
