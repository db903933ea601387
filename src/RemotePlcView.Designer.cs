namespace Remote_Operator
{
    partial class RemotePlcView
    {
        private System.ComponentModel.IContainer components;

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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ultraToolbarRemotePLC");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolCommunicationSettings");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("toolCacheFile");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolShowKeys", "");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("toolRefresh");
            Infragistics.Win.UltraWinToolbars.PopupColorPickerTool popupColorPickerTool1 = new Infragistics.Win.UltraWinToolbars.PopupColorPickerTool("toolBackgroundColor");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("toolInterpolationMode");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolCopyPictureToClipboard");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolSavePictureToDisk");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolPrintPicture");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolFullScreenMode");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolShowKeys", "");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemotePlcView));
            Infragistics.Win.UltraWinToolbars.PopupColorPickerTool popupColorPickerTool2 = new Infragistics.Win.UltraWinToolbars.PopupColorPickerTool("toolBackgroundColor");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool2 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("toolInterpolationMode");
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolCommunicationSettings");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("labelBackgroundColor");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("toolCacheFile");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolImportCacheFile");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolCreateCacheFile");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolUseCacheFile", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolImportCacheFile");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolCreateCacheFile");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool4 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolUseCacheFile", "");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("toolRefresh");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolManualRefresh");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool3 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("toolAutoRefresh");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolManualRefresh");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool4 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("toolAutoRefresh");
            Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolFullScreenMode");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolCopyPictureToClipboard");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolSavePictureToDisk");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolPrintPicture");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.lbException = new Infragistics.Win.Misc.UltraLabel();
            this.remoteDisplay = new Unitronics.RemoteOperator.RemoteDisplay();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyPictureToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.savePicutreToDiskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printPictureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ultraDockManager1 = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._RemotePlcViewUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._RemotePlcViewUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._RemotePlcViewUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._RemotePlcViewUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._RemotePlcViewAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this._RemotePlcView_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._RemotePlcView_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._RemotePlcView_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._RemotePlcView_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraStatusBar1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this.timerAutoRefresh = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.lbException);
            this.ultraGroupBox1.Controls.Add(this.remoteDisplay);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 44);
            this.ultraGroupBox1.Margin = new System.Windows.Forms.Padding(0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(1134, 939);
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.Text = " ";
            this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // lbException
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this.lbException.Appearance = appearance1;
            this.lbException.AutoSize = true;
            this.lbException.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbException.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.lbException.Location = new System.Drawing.Point(3, 23);
            this.lbException.Margin = new System.Windows.Forms.Padding(0);
            this.lbException.Name = "lbException";
            this.lbException.Size = new System.Drawing.Size(1128, 913);
            this.lbException.TabIndex = 1;
            this.lbException.Visible = false;
            // 
            // remoteDisplay
            // 
            this.remoteDisplay.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.remoteDisplay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.remoteDisplay.ContextMenuStrip = this.contextMenuStrip1;
            this.remoteDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.remoteDisplay.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            this.remoteDisplay.Location = new System.Drawing.Point(3, 23);
            this.remoteDisplay.Margin = new System.Windows.Forms.Padding(0);
            this.remoteDisplay.Name = "remoteDisplay";
            this.remoteDisplay.Plc = null;
            this.remoteDisplay.Size = new System.Drawing.Size(1128, 913);
            this.remoteDisplay.TabIndex = 3;
            this.remoteDisplay.UseCacheFile = false;
            this.remoteDisplay.ViewMode = Unitronics.RemoteOperator.en_ViewMode.SCREEN;
            this.remoteDisplay.OnStop += new Unitronics.RemoteOperator.RemoteDisplay.RemoteDisplayStopDelegate(this.remoteDisplay_OnStop);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyPictureToClipboardToolStripMenuItem,
            this.savePicutreToDiskToolStripMenuItem,
            this.printPictureToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(290, 94);
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // copyPictureToClipboardToolStripMenuItem
            // 
            this.copyPictureToClipboardToolStripMenuItem.Name = "copyPictureToClipboardToolStripMenuItem";
            this.copyPictureToClipboardToolStripMenuItem.Size = new System.Drawing.Size(289, 30);
            this.copyPictureToClipboardToolStripMenuItem.Text = "Copy Picture to Clipboard";
            // 
            // savePicutreToDiskToolStripMenuItem
            // 
            this.savePicutreToDiskToolStripMenuItem.Name = "savePicutreToDiskToolStripMenuItem";
            this.savePicutreToDiskToolStripMenuItem.Size = new System.Drawing.Size(289, 30);
            this.savePicutreToDiskToolStripMenuItem.Text = "Save Picutre to disk";
            // 
            // printPictureToolStripMenuItem
            // 
            this.printPictureToolStripMenuItem.Name = "printPictureToolStripMenuItem";
            this.printPictureToolStripMenuItem.Size = new System.Drawing.Size(289, 30);
            this.printPictureToolStripMenuItem.Text = "Print Picture";
            // 
            // ultraDockManager1
            // 
            this.ultraDockManager1.CaptionStyle = Infragistics.Win.UltraWinDock.CaptionStyle.Office2007;
            this.ultraDockManager1.HostControl = this;
            this.ultraDockManager1.ShowCloseButton = false;
            this.ultraDockManager1.WindowStyle = Infragistics.Win.UltraWinDock.WindowStyle.Office2007;
            // 
            // _RemotePlcViewUnpinnedTabAreaLeft
            // 
            this._RemotePlcViewUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._RemotePlcViewUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this._RemotePlcViewUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 44);
            this._RemotePlcViewUnpinnedTabAreaLeft.Margin = new System.Windows.Forms.Padding(0);
            this._RemotePlcViewUnpinnedTabAreaLeft.Name = "_RemotePlcViewUnpinnedTabAreaLeft";
            this._RemotePlcViewUnpinnedTabAreaLeft.Owner = this.ultraDockManager1;
            this._RemotePlcViewUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 939);
            this._RemotePlcViewUnpinnedTabAreaLeft.TabIndex = 1;
            // 
            // _RemotePlcViewUnpinnedTabAreaRight
            // 
            this._RemotePlcViewUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._RemotePlcViewUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this._RemotePlcViewUnpinnedTabAreaRight.Location = new System.Drawing.Point(1134, 44);
            this._RemotePlcViewUnpinnedTabAreaRight.Margin = new System.Windows.Forms.Padding(0);
            this._RemotePlcViewUnpinnedTabAreaRight.Name = "_RemotePlcViewUnpinnedTabAreaRight";
            this._RemotePlcViewUnpinnedTabAreaRight.Owner = this.ultraDockManager1;
            this._RemotePlcViewUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 939);
            this._RemotePlcViewUnpinnedTabAreaRight.TabIndex = 2;
            // 
            // _RemotePlcViewUnpinnedTabAreaTop
            // 
            this._RemotePlcViewUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._RemotePlcViewUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this._RemotePlcViewUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 44);
            this._RemotePlcViewUnpinnedTabAreaTop.Margin = new System.Windows.Forms.Padding(0);
            this._RemotePlcViewUnpinnedTabAreaTop.Name = "_RemotePlcViewUnpinnedTabAreaTop";
            this._RemotePlcViewUnpinnedTabAreaTop.Owner = this.ultraDockManager1;
            this._RemotePlcViewUnpinnedTabAreaTop.Size = new System.Drawing.Size(1134, 0);
            this._RemotePlcViewUnpinnedTabAreaTop.TabIndex = 3;
            // 
            // _RemotePlcViewUnpinnedTabAreaBottom
            // 
            this._RemotePlcViewUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._RemotePlcViewUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this._RemotePlcViewUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 983);
            this._RemotePlcViewUnpinnedTabAreaBottom.Margin = new System.Windows.Forms.Padding(0);
            this._RemotePlcViewUnpinnedTabAreaBottom.Name = "_RemotePlcViewUnpinnedTabAreaBottom";
            this._RemotePlcViewUnpinnedTabAreaBottom.Owner = this.ultraDockManager1;
            this._RemotePlcViewUnpinnedTabAreaBottom.Size = new System.Drawing.Size(1134, 0);
            this._RemotePlcViewUnpinnedTabAreaBottom.TabIndex = 4;
            // 
            // _RemotePlcViewAutoHideControl
            // 
            this._RemotePlcViewAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this._RemotePlcViewAutoHideControl.Location = new System.Drawing.Point(0, 0);
            this._RemotePlcViewAutoHideControl.Margin = new System.Windows.Forms.Padding(0);
            this._RemotePlcViewAutoHideControl.Name = "_RemotePlcViewAutoHideControl";
            this._RemotePlcViewAutoHideControl.Owner = this.ultraDockManager1;
            this._RemotePlcViewAutoHideControl.Size = new System.Drawing.Size(0, 0);
            this._RemotePlcViewAutoHideControl.TabIndex = 5;
            // 
            // _RemotePlcView_Toolbars_Dock_Area_Left
            // 
            this._RemotePlcView_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._RemotePlcView_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._RemotePlcView_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._RemotePlcView_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._RemotePlcView_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 44);
            this._RemotePlcView_Toolbars_Dock_Area_Left.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this._RemotePlcView_Toolbars_Dock_Area_Left.Name = "_RemotePlcView_Toolbars_Dock_Area_Left";
            this._RemotePlcView_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 939);
            this._RemotePlcView_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.FormDisplayStyle = Infragistics.Win.UltraWinToolbars.FormDisplayStyle.RoundedSizable;
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.ultraToolbarsManager1.ShowQuickCustomizeButton = false;
            this.ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            popupMenuTool1.InstanceProps.IsFirstInGroup = true;
            stateButtonTool1.InstanceProps.IsFirstInGroup = true;
            popupMenuTool2.InstanceProps.IsFirstInGroup = true;
            comboBoxTool1.InstanceProps.IsFirstInGroup = true;
            comboBoxTool1.InstanceProps.Width = 125;
            buttonTool2.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            popupMenuTool1,
            stateButtonTool1,
            popupMenuTool2,
            popupColorPickerTool1,
            comboBoxTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5});
            ultraToolbar1.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar1.Settings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.None;
            ultraToolbar1.Text = "ultraToolbarRemotePLC";
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            appearance13.Image = resources.GetObject("appearance13.Image");
            stateButtonTool2.SharedPropsInternal.AppearancesLarge.Appearance = appearance13;
            stateButtonTool2.SharedPropsInternal.Caption = "Show Keys";
            stateButtonTool2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            popupColorPickerTool2.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
            popupColorPickerTool2.SharedPropsInternal.Caption = "Background Color";
            comboBoxTool2.SharedPropsInternal.Caption = "Interpolation Mode";
            comboBoxTool2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.DefaultForToolType;
            comboBoxTool2.ValueList = valueList1;
            appearance14.Image = resources.GetObject("appearance14.Image");
            buttonTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
            buttonTool6.SharedPropsInternal.Caption = "Communication Settings";
            labelTool1.SharedPropsInternal.Caption = "Background Color";
            labelTool1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            appearance15.Image = resources.GetObject("appearance15.Image");
            popupMenuTool3.SharedPropsInternal.AppearancesSmall.Appearance = appearance15;
            popupMenuTool3.SharedPropsInternal.Caption = "Cache File";
            popupMenuTool3.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            stateButtonTool3.InstanceProps.IsFirstInGroup = true;
            stateButtonTool3.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            popupMenuTool3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool7,
            buttonTool8,
            stateButtonTool3});
            buttonTool9.SharedPropsInternal.Caption = "Import Cache File";
            buttonTool10.SharedPropsInternal.Caption = "Create Cache File (*.urc) From PLC";
            stateButtonTool4.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            stateButtonTool4.SharedPropsInternal.Caption = "Use Cache File";
            stateButtonTool4.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.DefaultForToolType;
            appearance18.Image = resources.GetObject("appearance18.Image");
            popupMenuTool4.SharedPropsInternal.AppearancesLarge.Appearance = appearance18;
            appearance19.Image = resources.GetObject("appearance19.Image");
            popupMenuTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance19;
            popupMenuTool4.SharedPropsInternal.Caption = "Refresh";
            popupMenuTool4.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            popupMenuTool4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool11,
            comboBoxTool3});
            buttonTool12.SharedPropsInternal.Caption = "Manual Refresh";
            buttonTool12.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlR;
            comboBoxTool4.SharedPropsInternal.Caption = "Forced auto Refresh";
            comboBoxTool4.ValueList = valueList2;
            appearance17.Image = resources.GetObject("appearance17.Image");
            buttonTool13.SharedPropsInternal.AppearancesLarge.Appearance = appearance17;
            appearance16.Image = resources.GetObject("appearance16.Image");
            buttonTool13.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
            buttonTool13.SharedPropsInternal.Caption = "Full Screen Mode";
            appearance20.Image = resources.GetObject("appearance20.Image");
            buttonTool14.SharedPropsInternal.AppearancesSmall.Appearance = appearance20;
            buttonTool14.SharedPropsInternal.Caption = "Copy Picture To Clipboard";
            appearance21.Image = resources.GetObject("appearance21.Image");
            buttonTool15.SharedPropsInternal.AppearancesSmall.Appearance = appearance21;
            buttonTool15.SharedPropsInternal.Caption = "Save Picture To Disk";
            appearance22.Image = resources.GetObject("appearance22.Image");
            buttonTool16.SharedPropsInternal.AppearancesSmall.Appearance = appearance22;
            buttonTool16.SharedPropsInternal.Caption = "Print Picture";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool2,
            popupColorPickerTool2,
            comboBoxTool2,
            buttonTool6,
            labelTool1,
            popupMenuTool3,
            buttonTool9,
            buttonTool10,
            stateButtonTool4,
            popupMenuTool4,
            buttonTool12,
            comboBoxTool4,
            buttonTool13,
            buttonTool14,
            buttonTool15,
            buttonTool16});
            this.ultraToolbarsManager1.UseLargeImagesOnToolbar = true;
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            this.ultraToolbarsManager1.ToolValueChanged += new Infragistics.Win.UltraWinToolbars.ToolEventHandler(this.ultraToolbarsManager1_ToolValueChanged);
            // 
            // _RemotePlcView_Toolbars_Dock_Area_Right
            // 
            this._RemotePlcView_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._RemotePlcView_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._RemotePlcView_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._RemotePlcView_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._RemotePlcView_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1134, 44);
            this._RemotePlcView_Toolbars_Dock_Area_Right.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this._RemotePlcView_Toolbars_Dock_Area_Right.Name = "_RemotePlcView_Toolbars_Dock_Area_Right";
            this._RemotePlcView_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 939);
            this._RemotePlcView_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _RemotePlcView_Toolbars_Dock_Area_Top
            // 
            this._RemotePlcView_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._RemotePlcView_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._RemotePlcView_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._RemotePlcView_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._RemotePlcView_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._RemotePlcView_Toolbars_Dock_Area_Top.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this._RemotePlcView_Toolbars_Dock_Area_Top.Name = "_RemotePlcView_Toolbars_Dock_Area_Top";
            this._RemotePlcView_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1134, 44);
            this._RemotePlcView_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _RemotePlcView_Toolbars_Dock_Area_Bottom
            // 
            this._RemotePlcView_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._RemotePlcView_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._RemotePlcView_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._RemotePlcView_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._RemotePlcView_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 983);
            this._RemotePlcView_Toolbars_Dock_Area_Bottom.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this._RemotePlcView_Toolbars_Dock_Area_Bottom.Name = "_RemotePlcView_Toolbars_Dock_Area_Bottom";
            this._RemotePlcView_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1134, 0);
            this._RemotePlcView_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraStatusBar1
            // 
            appearance2.ForeColor = System.Drawing.Color.White;
            this.ultraStatusBar1.Appearance = appearance2;
            this.ultraStatusBar1.Location = new System.Drawing.Point(0, 983);
            this.ultraStatusBar1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ultraStatusBar1.Name = "ultraStatusBar1";
            this.ultraStatusBar1.Size = new System.Drawing.Size(1134, 35);
            this.ultraStatusBar1.SizeGripVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ultraStatusBar1.TabIndex = 10;
            this.ultraStatusBar1.ViewStyle = Infragistics.Win.UltraWinStatusBar.ViewStyle.Office2007;
            this.ultraStatusBar1.WrapText = false;
            // 
            // timerAutoRefresh
            // 
            this.timerAutoRefresh.Tick += new System.EventHandler(this.timerAutoRefresh_Tick);
            // 
            // RemotePlcView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1134, 1018);
            this.Controls.Add(this._RemotePlcViewAutoHideControl);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this._RemotePlcViewUnpinnedTabAreaTop);
            this.Controls.Add(this._RemotePlcViewUnpinnedTabAreaBottom);
            this.Controls.Add(this._RemotePlcViewUnpinnedTabAreaLeft);
            this.Controls.Add(this._RemotePlcViewUnpinnedTabAreaRight);
            this.Controls.Add(this._RemotePlcView_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._RemotePlcView_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._RemotePlcView_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._RemotePlcView_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this.ultraStatusBar1);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "RemotePlcView";
            this.ShowIcon = false;
            this.Text = "RemotePlcView";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FullScreenEnd_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.RemotePlcView_KeyUp);
            this.Move += new System.EventHandler(this.RemotePlcView_Move);
            this.Resize += new System.EventHandler(this.RemotePlcView_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.UltraWinDock.UltraDockManager ultraDockManager1;
        private Infragistics.Win.UltraWinDock.AutoHideControl _RemotePlcViewAutoHideControl;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _RemotePlcViewUnpinnedTabAreaTop;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _RemotePlcViewUnpinnedTabAreaBottom;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _RemotePlcViewUnpinnedTabAreaLeft;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _RemotePlcViewUnpinnedTabAreaRight;
        private Infragistics.Win.Misc.UltraLabel lbException;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem copyPictureToClipboardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem savePicutreToDiskToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printPictureToolStripMenuItem;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _RemotePlcView_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _RemotePlcView_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _RemotePlcView_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _RemotePlcView_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinStatusBar.UltraStatusBar ultraStatusBar1;
        public Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private System.Windows.Forms.Timer timerAutoRefresh;
        internal Unitronics.RemoteOperator.RemoteDisplay remoteDisplay;
    }
}
