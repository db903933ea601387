namespace Remote_Operator
{
    partial class MainView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainView));
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ToolbarMain");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddPLC");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RemovePLC");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddPLC");
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RemovePLC");
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolNew");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolOpen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolSave");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolSaveAs");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolExit");
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("Recent Projects");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Recent1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Recent2");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Recent3");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Recent4");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Recent5");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Recent6");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Recent7");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Recent8");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Recent9");
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab1 = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribHome");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup1 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolNew");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolOpen");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup2 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup2");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolSave");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolSaveAs");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup3 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup3");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolRUN", "");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup6 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup6");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolDockWindows", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolCascade");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolTileHorizontal");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolTileVertical");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup5 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup5");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ButtonReconnectOnError", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolStartup");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolHelp");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolAbout");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("RefreshInterval");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup4 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup4");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolExit");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ToolbarMain");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolNew");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolOpen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolSave");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolSaveAs");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool4 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolRUN", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool5 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolDockWindows", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolCascade");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool35 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolTileVertical");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool36 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolTileHorizontal");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool37 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolExit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool38 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolSTOP");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool39 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolNew");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool40 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolOpen");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool41 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolSave");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool6 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolDockWindows", "");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool42 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolCascade");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool43 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolTileVertical");
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool44 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolTileHorizontal");
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool7 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolRUN", "");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool45 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolExit");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool46 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolAbout");
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool47 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolHelp");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool48 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolSaveAs");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool2 = new Infragistics.Win.UltraWinToolbars.LabelTool("Recent Projects");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool49 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Recent1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool50 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Recent2");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool51 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Recent3");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool52 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Recent4");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool53 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Recent5");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool54 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Recent6");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool55 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Recent7");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool56 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Recent8");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool57 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Recent9");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool58 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolStartup");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool2 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("RefreshInterval");
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool8 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ButtonReconnectOnError", "");
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, new System.Guid("881c6890-7457-40a0-a271-cf2f1a39b872"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("d574dd4a-0dde-4ff7-9442-eea8a29685b4"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("881c6890-7457-40a0-a271-cf2f1a39b872"), -1);
            this.pnlLeftSide = new System.Windows.Forms.Panel();
            this.ultraExplorerBarLeftSide = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.contextMenuLeftSide = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setAsDefaultConnectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._pnlLeftSide_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManagerLeftSide = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._pnlLeftSide_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlLeftSide_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlLeftSide_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._MainView_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManagerMain = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._MainView_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._MainView_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._MainView_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraDockManager1 = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._MainViewUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._MainViewUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._MainViewUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._MainViewUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._MainViewAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.ultraTabbedMdiManager1 = new Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager(this.components);
            this.ultraStatusBar1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this.pnlLeftSide.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarLeftSide)).BeginInit();
            this.contextMenuLeftSide.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManagerLeftSide)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManagerMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).BeginInit();
            this.windowDockingArea1.SuspendLayout();
            this.dockableWindow1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabbedMdiManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlLeftSide
            // 
            this.pnlLeftSide.Controls.Add(this.ultraExplorerBarLeftSide);
            this.pnlLeftSide.Controls.Add(this._pnlLeftSide_Toolbars_Dock_Area_Left);
            this.pnlLeftSide.Controls.Add(this._pnlLeftSide_Toolbars_Dock_Area_Right);
            this.pnlLeftSide.Controls.Add(this._pnlLeftSide_Toolbars_Dock_Area_Top);
            this.pnlLeftSide.Controls.Add(this._pnlLeftSide_Toolbars_Dock_Area_Bottom);
            this.pnlLeftSide.Location = new System.Drawing.Point(0, 18);
            this.pnlLeftSide.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLeftSide.Name = "pnlLeftSide";
            this.pnlLeftSide.Size = new System.Drawing.Size(224, 484);
            this.pnlLeftSide.TabIndex = 5;
            // 
            // ultraExplorerBarLeftSide
            // 
            this.ultraExplorerBarLeftSide.AllowDrop = true;
            this.ultraExplorerBarLeftSide.ContextMenuStrip = this.contextMenuLeftSide;
            this.ultraExplorerBarLeftSide.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraExplorerBarGroup1.ItemSettings.AllowDragCopy = ((Infragistics.Win.UltraWinExplorerBar.ItemDragStyle)(1));
            ultraExplorerBarGroup1.ItemSettings.AllowDragMove = ((Infragistics.Win.UltraWinExplorerBar.ItemDragStyle)(1));
            ultraExplorerBarGroup1.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            appearance32.Image = resources.GetObject("appearance32.Image");
            ultraExplorerBarGroup1.ItemSettings.AppearancesLarge.ActiveAppearance = appearance32;
            appearance30.Image = resources.GetObject("appearance30.Image");
            ultraExplorerBarGroup1.ItemSettings.AppearancesLarge.Appearance = appearance30;
            appearance33.Image = resources.GetObject("appearance33.Image");
            ultraExplorerBarGroup1.ItemSettings.AppearancesSmall.Appearance = appearance33;
            ultraExplorerBarGroup1.ItemSettings.HotTrackStyle = ((Infragistics.Win.UltraWinExplorerBar.ItemHotTrackStyle)(3));
            ultraExplorerBarGroup1.Settings.AllowDrag = Infragistics.Win.DefaultableBoolean.False;
            ultraExplorerBarGroup1.Settings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            ultraExplorerBarGroup1.Settings.AllowItemDrop = Infragistics.Win.DefaultableBoolean.False;
            ultraExplorerBarGroup1.Settings.AllowItemUncheck = Infragistics.Win.DefaultableBoolean.False;
            ultraExplorerBarGroup1.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
            ultraExplorerBarGroup1.Text = "Remote PLC's";
            this.ultraExplorerBarLeftSide.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1});
            this.ultraExplorerBarLeftSide.GroupSettings.AllowDrag = Infragistics.Win.DefaultableBoolean.False;
            this.ultraExplorerBarLeftSide.GroupSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.ultraExplorerBarLeftSide.GroupSettings.AllowItemDrop = Infragistics.Win.DefaultableBoolean.False;
            this.ultraExplorerBarLeftSide.GroupSettings.AllowItemUncheck = Infragistics.Win.DefaultableBoolean.False;
            appearance31.BackColor = System.Drawing.SystemColors.Highlight;
            appearance31.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraExplorerBarLeftSide.ItemSettings.AppearancesSmall.CheckedAppearance = appearance31;
            this.ultraExplorerBarLeftSide.ItemSettings.HotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.ultraExplorerBarLeftSide.ItemSettings.HotTrackStyle = ((Infragistics.Win.UltraWinExplorerBar.ItemHotTrackStyle)(3));
            this.ultraExplorerBarLeftSide.ItemSettings.Style = ((Infragistics.Win.UltraWinExplorerBar.ItemStyle)(2));
            this.ultraExplorerBarLeftSide.Location = new System.Drawing.Point(0, 44);
            this.ultraExplorerBarLeftSide.Margin = new System.Windows.Forms.Padding(0);
            this.ultraExplorerBarLeftSide.Name = "ultraExplorerBarLeftSide";
            this.ultraExplorerBarLeftSide.Size = new System.Drawing.Size(224, 440);
            this.ultraExplorerBarLeftSide.Style = ((Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle)(3));
            this.ultraExplorerBarLeftSide.TabIndex = 1;
            this.ultraExplorerBarLeftSide.UseLargeGroupHeaderImages = Infragistics.Win.DefaultableBoolean.False;
            this.ultraExplorerBarLeftSide.ViewStyle = ((Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle)(6));
            this.ultraExplorerBarLeftSide.ContextMenuInitializing += new Infragistics.Win.UltraWinExplorerBar.ContextMenuInitializingEventHandler(this.ultraExplorerBarLeftSide_ContextMenuInitializing);
            this.ultraExplorerBarLeftSide.ItemCheckStateChanged += new Infragistics.Win.UltraWinExplorerBar.ItemCheckStateChangedEventHandler(this.ultraExplorerBarLeftSide_ItemCheckStateChanged);
            this.ultraExplorerBarLeftSide.ItemExitedEditMode += new Infragistics.Win.UltraWinExplorerBar.ItemExitedEditModeEventHandler(this.ultraExplorerBarLeftSide_ItemExitedEditMode);
            // 
            // contextMenuLeftSide
            // 
            this.contextMenuLeftSide.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.renameToolStripMenuItem,
            this.setAsDefaultConnectionToolStripMenuItem,
            this.toolStripSeparator1,
            this.removeToolStripMenuItem});
            this.contextMenuLeftSide.Name = "contextMenuLeftSide";
            this.contextMenuLeftSide.Size = new System.Drawing.Size(170, 76);
            this.contextMenuLeftSide.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuLeftSide_Opening);
            this.contextMenuLeftSide.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuLeftSide_ItemClicked);
            // 
            // renameToolStripMenuItem
            // 
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            this.renameToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.renameToolStripMenuItem.Text = "Rename";
            // 
            // setAsDefaultConnectionToolStripMenuItem
            // 
            this.setAsDefaultConnectionToolStripMenuItem.Name = "setAsDefaultConnectionToolStripMenuItem";
            this.setAsDefaultConnectionToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.setAsDefaultConnectionToolStripMenuItem.Text = "Set as Default PLC";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(166, 6);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.removeToolStripMenuItem.Text = "Remove";
            // 
            // _pnlLeftSide_Toolbars_Dock_Area_Left
            // 
            this._pnlLeftSide_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlLeftSide_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._pnlLeftSide_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._pnlLeftSide_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlLeftSide_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 44);
            this._pnlLeftSide_Toolbars_Dock_Area_Left.Margin = new System.Windows.Forms.Padding(0);
            this._pnlLeftSide_Toolbars_Dock_Area_Left.Name = "_pnlLeftSide_Toolbars_Dock_Area_Left";
            this._pnlLeftSide_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 440);
            this._pnlLeftSide_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManagerLeftSide;
            // 
            // ultraToolbarsManagerLeftSide
            // 
            this.ultraToolbarsManagerLeftSide.AlwaysShowMenusExpanded = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManagerLeftSide.DesignerFlags = 1;
            this.ultraToolbarsManagerLeftSide.DockWithinContainer = this.pnlLeftSide;
            this.ultraToolbarsManagerLeftSide.LockToolbars = true;
            this.ultraToolbarsManagerLeftSide.RightAlignedMenus = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManagerLeftSide.ShowFullMenusDelay = 500;
            this.ultraToolbarsManagerLeftSide.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2});
            ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar1.Settings.GrabHandleStyle = ((Infragistics.Win.UltraWinToolbars.GrabHandleStyle)(1));
            ultraToolbar1.Settings.UseLargeImages = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar1.Text = "ToolbarMain";
            this.ultraToolbarsManagerLeftSide.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            appearance58.Image = resources.GetObject("appearance58.Image");
            buttonTool3.SharedPropsInternal.AppearancesLarge.Appearance = appearance58;
            buttonTool3.SharedPropsInternal.Caption = "Add PLC";
            buttonTool3.SharedPropsInternal.DisplayStyle = ((Infragistics.Win.UltraWinToolbars.ToolDisplayStyle)(1));
            appearance59.Image = resources.GetObject("appearance59.Image");
            buttonTool4.SharedPropsInternal.AppearancesLarge.Appearance = appearance59;
            buttonTool4.SharedPropsInternal.Caption = "Remove PLC";
            this.ultraToolbarsManagerLeftSide.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            buttonTool4});
            this.ultraToolbarsManagerLeftSide.UseLargeImagesOnToolbar = true;
            this.ultraToolbarsManagerLeftSide.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManagerLeftSide_ToolClick);
            // 
            // _pnlLeftSide_Toolbars_Dock_Area_Right
            // 
            this._pnlLeftSide_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlLeftSide_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._pnlLeftSide_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._pnlLeftSide_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlLeftSide_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(224, 44);
            this._pnlLeftSide_Toolbars_Dock_Area_Right.Margin = new System.Windows.Forms.Padding(0);
            this._pnlLeftSide_Toolbars_Dock_Area_Right.Name = "_pnlLeftSide_Toolbars_Dock_Area_Right";
            this._pnlLeftSide_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 440);
            this._pnlLeftSide_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManagerLeftSide;
            // 
            // _pnlLeftSide_Toolbars_Dock_Area_Top
            // 
            this._pnlLeftSide_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlLeftSide_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._pnlLeftSide_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._pnlLeftSide_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlLeftSide_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._pnlLeftSide_Toolbars_Dock_Area_Top.Margin = new System.Windows.Forms.Padding(0);
            this._pnlLeftSide_Toolbars_Dock_Area_Top.Name = "_pnlLeftSide_Toolbars_Dock_Area_Top";
            this._pnlLeftSide_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(224, 44);
            this._pnlLeftSide_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManagerLeftSide;
            // 
            // _pnlLeftSide_Toolbars_Dock_Area_Bottom
            // 
            this._pnlLeftSide_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlLeftSide_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._pnlLeftSide_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._pnlLeftSide_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlLeftSide_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 484);
            this._pnlLeftSide_Toolbars_Dock_Area_Bottom.Margin = new System.Windows.Forms.Padding(0);
            this._pnlLeftSide_Toolbars_Dock_Area_Bottom.Name = "_pnlLeftSide_Toolbars_Dock_Area_Bottom";
            this._pnlLeftSide_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(224, 0);
            this._pnlLeftSide_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManagerLeftSide;
            // 
            // _MainView_Toolbars_Dock_Area_Left
            // 
            this._MainView_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MainView_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._MainView_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._MainView_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MainView_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 4;
            this._MainView_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 158);
            this._MainView_Toolbars_Dock_Area_Left.Margin = new System.Windows.Forms.Padding(0);
            this._MainView_Toolbars_Dock_Area_Left.Name = "_MainView_Toolbars_Dock_Area_Left";
            this._MainView_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(4, 502);
            this._MainView_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManagerMain;
            // 
            // ultraToolbarsManagerMain
            // 
            this.ultraToolbarsManagerMain.DesignerFlags = 1;
            this.ultraToolbarsManagerMain.DockWithinContainer = this;
            this.ultraToolbarsManagerMain.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManagerMain.LockToolbars = true;
            this.ultraToolbarsManagerMain.Office2007UICompatibility = false;
            buttonTool9.InstanceProps.IsFirstInGroup = true;
            this.ultraToolbarsManagerMain.Ribbon.ApplicationMenu.ToolAreaLeft.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool5,
            buttonTool6,
            buttonTool7,
            buttonTool8,
            buttonTool9});
            this.ultraToolbarsManagerMain.Ribbon.ApplicationMenu.ToolAreaRight.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            labelTool1,
            buttonTool10,
            buttonTool11,
            buttonTool12,
            buttonTool13,
            buttonTool14,
            buttonTool15,
            buttonTool16,
            buttonTool17,
            buttonTool18});
            this.ultraToolbarsManagerMain.Ribbon.ApplicationMenu.ToolAreaRight.Settings.LabelDisplayStyle = ((Infragistics.Win.UltraWinToolbars.LabelMenuDisplayStyle)(2));
            this.ultraToolbarsManagerMain.Ribbon.ApplicationMenu.ToolAreaRight.Settings.ShowIconArea = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManagerMain.Ribbon.ApplicationMenuButtonImage = ((System.Drawing.Image)(resources.GetObject("ultraToolbarsManagerMain.Ribbon.ApplicationMenuButtonImage")));
            ribbonTab1.Caption = "Home";
            ribbonGroup1.Caption = "New\\Open";
            buttonTool19.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool20.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool19,
            buttonTool20});
            ribbonGroup2.Caption = "Save";
            buttonTool21.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool22.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool21,
            buttonTool22});
            ribbonGroup3.Caption = "Run\\Stop";
            stateButtonTool1.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool1});
            ribbonGroup6.Caption = "View";
            stateButtonTool2.Checked = true;
            stateButtonTool2.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool23.InstanceProps.IsFirstInGroup = true;
            buttonTool23.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool24.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool25.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup6.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool2,
            buttonTool23,
            buttonTool24,
            buttonTool25});
            ribbonGroup5.Caption = "Misc";
            stateButtonTool3.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool26.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool27.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool28.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup5.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool3,
            buttonTool26,
            buttonTool27,
            buttonTool28,
            comboBoxTool1});
            ribbonGroup4.Caption = "Exit";
            buttonTool29.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool29});
            ribbonTab1.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup1,
            ribbonGroup2,
            ribbonGroup3,
            ribbonGroup6,
            ribbonGroup5,
            ribbonGroup4});
            this.ultraToolbarsManagerMain.Ribbon.NonInheritedRibbonTabs.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonTab[] {
            ribbonTab1});
            this.ultraToolbarsManagerMain.Ribbon.Visible = true;
            this.ultraToolbarsManagerMain.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.ultraToolbarsManagerMain.ShowFullMenusDelay = 500;
            this.ultraToolbarsManagerMain.ShowQuickCustomizeButton = false;
            this.ultraToolbarsManagerMain.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 0;
            stateButtonTool4.InstanceProps.IsFirstInGroup = true;
            stateButtonTool5.Checked = true;
            stateButtonTool5.InstanceProps.IsFirstInGroup = true;
            buttonTool37.InstanceProps.IsFirstInGroup = true;
            ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool30,
            buttonTool31,
            buttonTool32,
            buttonTool33,
            stateButtonTool4,
            stateButtonTool5,
            buttonTool34,
            buttonTool35,
            buttonTool36,
            buttonTool37});
            ultraToolbar2.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar2.Text = "ToolbarMain";
            ultraToolbar2.Visible = false;
            this.ultraToolbarsManagerMain.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar2});
            appearance15.Image = resources.GetObject("appearance15.Image");
            buttonTool38.SharedPropsInternal.AppearancesLarge.Appearance = appearance15;
            buttonTool38.SharedPropsInternal.Caption = "STOP";
            appearance26.Image = resources.GetObject("appearance26.Image");
            buttonTool39.SharedPropsInternal.AppearancesLarge.Appearance = appearance26;
            buttonTool39.SharedPropsInternal.Caption = "&New";
            appearance27.Image = resources.GetObject("appearance27.Image");
            buttonTool40.SharedPropsInternal.AppearancesLarge.Appearance = appearance27;
            buttonTool40.SharedPropsInternal.Caption = "&Open";
            appearance13.Image = resources.GetObject("appearance13.Image");
            buttonTool41.SharedPropsInternal.AppearancesLarge.Appearance = appearance13;
            appearance39.Image = resources.GetObject("appearance39.Image");
            buttonTool41.SharedPropsInternal.AppearancesSmall.Appearance = appearance39;
            buttonTool41.SharedPropsInternal.Caption = "&Save";
            stateButtonTool6.Checked = true;
            appearance29.Image = resources.GetObject("appearance29.Image");
            stateButtonTool6.SharedPropsInternal.AppearancesLarge.Appearance = appearance29;
            stateButtonTool6.SharedPropsInternal.Caption = "Dock Windows";
            appearance24.Image = resources.GetObject("appearance24.Image");
            buttonTool42.SharedPropsInternal.AppearancesLarge.Appearance = appearance24;
            buttonTool42.SharedPropsInternal.Caption = "Cascade";
            buttonTool42.SharedPropsInternal.Enabled = false;
            appearance25.Image = resources.GetObject("appearance25.Image");
            buttonTool43.SharedPropsInternal.AppearancesLarge.Appearance = appearance25;
            buttonTool43.SharedPropsInternal.Caption = "Tile Vertical";
            buttonTool43.SharedPropsInternal.Enabled = false;
            appearance28.Image = resources.GetObject("appearance28.Image");
            buttonTool44.SharedPropsInternal.AppearancesLarge.Appearance = appearance28;
            buttonTool44.SharedPropsInternal.Caption = "Tile Horizontal";
            buttonTool44.SharedPropsInternal.Enabled = false;
            appearance11.Image = resources.GetObject("appearance11.Image");
            stateButtonTool7.SharedPropsInternal.AppearancesLarge.Appearance = appearance11;
            stateButtonTool7.SharedPropsInternal.Caption = "RUN";
            appearance12.Image = resources.GetObject("appearance12.Image");
            buttonTool45.SharedPropsInternal.AppearancesLarge.Appearance = appearance12;
            buttonTool45.SharedPropsInternal.Caption = "Exit";
            appearance35.Image = resources.GetObject("appearance35.Image");
            buttonTool46.SharedPropsInternal.AppearancesLarge.Appearance = appearance35;
            buttonTool46.SharedPropsInternal.Caption = "About";
            appearance16.Image = resources.GetObject("appearance16.Image");
            buttonTool47.SharedPropsInternal.AppearancesLarge.Appearance = appearance16;
            appearance14.Image = resources.GetObject("appearance14.Image");
            buttonTool47.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
            buttonTool47.SharedPropsInternal.Caption = "Help";
            appearance17.Image = resources.GetObject("appearance17.Image");
            buttonTool48.SharedPropsInternal.AppearancesLarge.Appearance = appearance17;
            buttonTool48.SharedPropsInternal.Caption = "Save &As";
            labelTool2.SharedPropsInternal.Caption = "Recent Projects";
            buttonTool49.SharedPropsInternal.Caption = "&1   Recent";
            buttonTool49.SharedPropsInternal.Visible = false;
            buttonTool50.SharedPropsInternal.Caption = "&2   Recent";
            buttonTool50.SharedPropsInternal.Visible = false;
            buttonTool51.SharedPropsInternal.Caption = "&3   Recent";
            buttonTool51.SharedPropsInternal.Visible = false;
            buttonTool52.SharedPropsInternal.Caption = "&4   Recent";
            buttonTool52.SharedPropsInternal.Visible = false;
            buttonTool53.SharedPropsInternal.Caption = "&5   Recent";
            buttonTool53.SharedPropsInternal.Visible = false;
            buttonTool54.SharedPropsInternal.Caption = "&6   Recent";
            buttonTool54.SharedPropsInternal.Visible = false;
            buttonTool55.SharedPropsInternal.Caption = "&7   Recent";
            buttonTool55.SharedPropsInternal.Visible = false;
            buttonTool56.SharedPropsInternal.Caption = "&8   Recent";
            buttonTool56.SharedPropsInternal.Visible = false;
            buttonTool57.SharedPropsInternal.Caption = "&9   Recent";
            buttonTool57.SharedPropsInternal.Visible = false;
            appearance19.Image = resources.GetObject("appearance19.Image");
            buttonTool58.SharedPropsInternal.AppearancesLarge.Appearance = appearance19;
            buttonTool58.SharedPropsInternal.Caption = "Startup Settings";
            appearance42.Image = resources.GetObject("appearance42.Image");
            comboBoxTool2.SharedPropsInternal.AppearancesLarge.Appearance = appearance42;
            appearance41.Image = resources.GetObject("appearance41.Image");
            comboBoxTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance41;
            comboBoxTool2.SharedPropsInternal.Caption = "Refresh interval";
            comboBoxTool2.ValueList = valueList1;
            appearance40.Image = global::Remote_Operator.Properties.Resources.Reconnect32;
            stateButtonTool8.SharedPropsInternal.AppearancesLarge.Appearance = appearance40;
            appearance43.Image = global::Remote_Operator.Properties.Resources.Reconnect32;
            stateButtonTool8.SharedPropsInternal.AppearancesSmall.Appearance = appearance43;
            stateButtonTool8.SharedPropsInternal.Caption = "Reconnect On Error";
            this.ultraToolbarsManagerMain.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool38,
            buttonTool39,
            buttonTool40,
            buttonTool41,
            stateButtonTool6,
            buttonTool42,
            buttonTool43,
            buttonTool44,
            stateButtonTool7,
            buttonTool45,
            buttonTool46,
            buttonTool47,
            buttonTool48,
            labelTool2,
            buttonTool49,
            buttonTool50,
            buttonTool51,
            buttonTool52,
            buttonTool53,
            buttonTool54,
            buttonTool55,
            buttonTool56,
            buttonTool57,
            buttonTool58,
            comboBoxTool2,
            stateButtonTool8});
            this.ultraToolbarsManagerMain.UseLargeImagesOnToolbar = true;
            this.ultraToolbarsManagerMain.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManagerMain.BeforeToolbarListDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolbarListDropdownEventHandler(this.ultraToolbarsManagerMain_BeforeToolbarListDropdown);
            this.ultraToolbarsManagerMain.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManagerMain_ToolClick);
            // 
            // _MainView_Toolbars_Dock_Area_Right
            // 
            this._MainView_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MainView_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._MainView_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._MainView_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MainView_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 4;
            this._MainView_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(851, 158);
            this._MainView_Toolbars_Dock_Area_Right.Margin = new System.Windows.Forms.Padding(0);
            this._MainView_Toolbars_Dock_Area_Right.Name = "_MainView_Toolbars_Dock_Area_Right";
            this._MainView_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(4, 502);
            this._MainView_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManagerMain;
            // 
            // _MainView_Toolbars_Dock_Area_Top
            // 
            this._MainView_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MainView_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._MainView_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._MainView_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MainView_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._MainView_Toolbars_Dock_Area_Top.Margin = new System.Windows.Forms.Padding(0);
            this._MainView_Toolbars_Dock_Area_Top.Name = "_MainView_Toolbars_Dock_Area_Top";
            this._MainView_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(855, 158);
            this._MainView_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManagerMain;
            // 
            // _MainView_Toolbars_Dock_Area_Bottom
            // 
            this._MainView_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MainView_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._MainView_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._MainView_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MainView_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 660);
            this._MainView_Toolbars_Dock_Area_Bottom.Margin = new System.Windows.Forms.Padding(0);
            this._MainView_Toolbars_Dock_Area_Bottom.Name = "_MainView_Toolbars_Dock_Area_Bottom";
            this._MainView_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(855, 0);
            this._MainView_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManagerMain;
            // 
            // ultraDockManager1
            // 
            dockableControlPane1.Control = this.pnlLeftSide;
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(179, 232, 200, 100);
            dockableControlPane1.Size = new System.Drawing.Size(100, 100);
            dockableControlPane1.Text = "Remote PLC's";
            dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1});
            dockAreaPane1.Size = new System.Drawing.Size(224, 502);
            this.ultraDockManager1.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1});
            this.ultraDockManager1.HostControl = this;
            this.ultraDockManager1.ShowCloseButton = false;
            this.ultraDockManager1.WindowStyle = ((Infragistics.Win.UltraWinDock.WindowStyle)(6));
            // 
            // _MainViewUnpinnedTabAreaLeft
            // 
            this._MainViewUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._MainViewUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this._MainViewUnpinnedTabAreaLeft.Location = new System.Drawing.Point(4, 158);
            this._MainViewUnpinnedTabAreaLeft.Margin = new System.Windows.Forms.Padding(0);
            this._MainViewUnpinnedTabAreaLeft.Name = "_MainViewUnpinnedTabAreaLeft";
            this._MainViewUnpinnedTabAreaLeft.Owner = this.ultraDockManager1;
            this._MainViewUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 502);
            this._MainViewUnpinnedTabAreaLeft.TabIndex = 6;
            // 
            // _MainViewUnpinnedTabAreaRight
            // 
            this._MainViewUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._MainViewUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this._MainViewUnpinnedTabAreaRight.Location = new System.Drawing.Point(851, 158);
            this._MainViewUnpinnedTabAreaRight.Margin = new System.Windows.Forms.Padding(0);
            this._MainViewUnpinnedTabAreaRight.Name = "_MainViewUnpinnedTabAreaRight";
            this._MainViewUnpinnedTabAreaRight.Owner = this.ultraDockManager1;
            this._MainViewUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 502);
            this._MainViewUnpinnedTabAreaRight.TabIndex = 7;
            // 
            // _MainViewUnpinnedTabAreaTop
            // 
            this._MainViewUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._MainViewUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this._MainViewUnpinnedTabAreaTop.Location = new System.Drawing.Point(4, 158);
            this._MainViewUnpinnedTabAreaTop.Margin = new System.Windows.Forms.Padding(0);
            this._MainViewUnpinnedTabAreaTop.Name = "_MainViewUnpinnedTabAreaTop";
            this._MainViewUnpinnedTabAreaTop.Owner = this.ultraDockManager1;
            this._MainViewUnpinnedTabAreaTop.Size = new System.Drawing.Size(847, 0);
            this._MainViewUnpinnedTabAreaTop.TabIndex = 8;
            // 
            // _MainViewUnpinnedTabAreaBottom
            // 
            this._MainViewUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._MainViewUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this._MainViewUnpinnedTabAreaBottom.Location = new System.Drawing.Point(4, 660);
            this._MainViewUnpinnedTabAreaBottom.Margin = new System.Windows.Forms.Padding(0);
            this._MainViewUnpinnedTabAreaBottom.Name = "_MainViewUnpinnedTabAreaBottom";
            this._MainViewUnpinnedTabAreaBottom.Owner = this.ultraDockManager1;
            this._MainViewUnpinnedTabAreaBottom.Size = new System.Drawing.Size(847, 0);
            this._MainViewUnpinnedTabAreaBottom.TabIndex = 9;
            // 
            // _MainViewAutoHideControl
            // 
            this._MainViewAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this._MainViewAutoHideControl.Location = new System.Drawing.Point(0, 0);
            this._MainViewAutoHideControl.Margin = new System.Windows.Forms.Padding(0);
            this._MainViewAutoHideControl.Name = "_MainViewAutoHideControl";
            this._MainViewAutoHideControl.Owner = this.ultraDockManager1;
            this._MainViewAutoHideControl.Size = new System.Drawing.Size(0, 0);
            this._MainViewAutoHideControl.TabIndex = 10;
            // 
            // windowDockingArea1
            // 
            this.windowDockingArea1.Controls.Add(this.dockableWindow1);
            this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Left;
            this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.windowDockingArea1.Location = new System.Drawing.Point(4, 158);
            this.windowDockingArea1.Margin = new System.Windows.Forms.Padding(0);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.ultraDockManager1;
            this.windowDockingArea1.Size = new System.Drawing.Size(229, 502);
            this.windowDockingArea1.TabIndex = 11;
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Controls.Add(this.pnlLeftSide);
            this.dockableWindow1.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow1.Margin = new System.Windows.Forms.Padding(0);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.ultraDockManager1;
            this.dockableWindow1.Size = new System.Drawing.Size(224, 502);
            this.dockableWindow1.TabIndex = 19;
            // 
            // ultraTabbedMdiManager1
            // 
            this.ultraTabbedMdiManager1.MdiParent = this;
            this.ultraTabbedMdiManager1.ViewStyle = ((Infragistics.Win.UltraWinTabbedMdi.ViewStyle)(4));
            // 
            // ultraStatusBar1
            // 
            this.ultraStatusBar1.Location = new System.Drawing.Point(0, 660);
            this.ultraStatusBar1.Margin = new System.Windows.Forms.Padding(0);
            this.ultraStatusBar1.Name = "ultraStatusBar1";
            this.ultraStatusBar1.Size = new System.Drawing.Size(855, 23);
            this.ultraStatusBar1.TabIndex = 17;
            this.ultraStatusBar1.ViewStyle = ((Infragistics.Win.UltraWinStatusBar.ViewStyle)(4));
            // 
            // MainView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(855, 683);
            this.Controls.Add(this._MainViewAutoHideControl);
            this.Controls.Add(this.windowDockingArea1);
            this.Controls.Add(this._MainViewUnpinnedTabAreaTop);
            this.Controls.Add(this._MainViewUnpinnedTabAreaBottom);
            this.Controls.Add(this._MainViewUnpinnedTabAreaLeft);
            this.Controls.Add(this._MainViewUnpinnedTabAreaRight);
            this.Controls.Add(this._MainView_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._MainView_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._MainView_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._MainView_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this.ultraStatusBar1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "MainView";
            this.Text = "untitled - Remote Operator";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainView_FormClosing);
            this.Load += new System.EventHandler(this.MainView_Load);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.MainView_Layout);
            this.pnlLeftSide.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarLeftSide)).EndInit();
            this.contextMenuLeftSide.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManagerLeftSide)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManagerMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).EndInit();
            this.windowDockingArea1.ResumeLayout(false);
            this.dockableWindow1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabbedMdiManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManagerMain;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainView_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainView_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainView_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainView_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.Panel pnlLeftSide;
        private Infragistics.Win.UltraWinDock.AutoHideControl _MainViewAutoHideControl;
        private Infragistics.Win.UltraWinDock.UltraDockManager ultraDockManager1;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _MainViewUnpinnedTabAreaTop;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _MainViewUnpinnedTabAreaBottom;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _MainViewUnpinnedTabAreaLeft;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _MainViewUnpinnedTabAreaRight;
        private Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager ultraTabbedMdiManager1;
        private Infragistics.Win.UltraWinStatusBar.UltraStatusBar ultraStatusBar1;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraExplorerBarLeftSide;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlLeftSide_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManagerLeftSide;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlLeftSide_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlLeftSide_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlLeftSide_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.ContextMenuStrip contextMenuLeftSide;
        private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setAsDefaultConnectionToolStripMenuItem;
    }
}
