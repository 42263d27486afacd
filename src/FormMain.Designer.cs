namespace 合杰DPM设备配置工具Winform
{
    public partial class FormMain
    {
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.components = new System.ComponentModel.Container();
            this.PanTitle = new System.Windows.Forms.Panel();
            this.LabTitle = new System.Windows.Forms.Label();
            this.PanIcon = new System.Windows.Forms.Panel();
            this.BtnMinbox = new System.Windows.Forms.Button();
            this.BtnClose = new System.Windows.Forms.Button();
            this.BtnMaxbox = new System.Windows.Forms.Button();
            this.MnsMain = new System.Windows.Forms.MenuStrip();
            this.文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打开配置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.保存设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.生成配置码ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.工具ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.编码和码制选择ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.批量配置设备ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dPM高级设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.图像高级设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.命令配置工具ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.触发指令配置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.连接ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关于ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关于合杰DPM设备配置工具ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PanMain = new System.Windows.Forms.Panel();
            this.PanMessageOut = new System.Windows.Forms.Panel();
            this.ChbEnableModeCustom = new System.Windows.Forms.CheckBox();
            this.ChbBarcodeHidOut = new System.Windows.Forms.CheckBox();
            this.BtnClearMessage = new System.Windows.Forms.Button();
            this.LabShowMessage = new System.Windows.Forms.Label();
            this.TxbShowMessage = new System.Windows.Forms.TextBox();
            this.PanAdjust = new System.Windows.Forms.Panel();
            this.LabExpUnit = new System.Windows.Forms.Label();
            this.RdbExpUnitRatio = new System.Windows.Forms.RadioButton();
            this.RdbExpUintMs = new System.Windows.Forms.RadioButton();
            this.LabCurrentModeNum = new System.Windows.Forms.Label();
            this.BtnSavePara3 = new System.Windows.Forms.Button();
            this.LabCurrentModeDisp = new System.Windows.Forms.Label();
            this.BtnSavePara2 = new System.Windows.Forms.Button();
            this.BtnSavePara1 = new System.Windows.Forms.Button();
            this.BtnExtraLEDAdd = new System.Windows.Forms.Button();
            this.BtnExtraLEDDec = new System.Windows.Forms.Button();
            this.BtnGlbGainAdd = new System.Windows.Forms.Button();
            this.BtnGlbGainDec = new System.Windows.Forms.Button();
            this.BtnExpTimeAdd = new System.Windows.Forms.Button();
            this.BtnExpTimeDec = new System.Windows.Forms.Button();
            this.BtnWhileLightAdd = new System.Windows.Forms.Button();
            this.BtnWhileLightDec = new System.Windows.Forms.Button();
            this.TxbExtraLED = new System.Windows.Forms.TextBox();
            this.TxbGlbGain = new System.Windows.Forms.TextBox();
            this.TxbExpTime = new System.Windows.Forms.TextBox();
            this.TxbWhiteLightPWM = new System.Windows.Forms.TextBox();
            this.LabParaAdjust = new System.Windows.Forms.Label();
            this.LabExtraLED = new System.Windows.Forms.Label();
            this.LabGlbGain = new System.Windows.Forms.Label();
            this.LabExpTime = new System.Windows.Forms.Label();
            this.LabWhiteLightPWM = new System.Windows.Forms.Label();
            this.TrbExtraLED = new System.Windows.Forms.TrackBar();
            this.TrbGlbGain = new System.Windows.Forms.TrackBar();
            this.TrbExpTime = new System.Windows.Forms.TrackBar();
            this.TrbWhileLight = new System.Windows.Forms.TrackBar();
            this.PanTimeWave = new System.Windows.Forms.Panel();
            this.LabDecodeProportion = new System.Windows.Forms.Label();
            this.LabDecodeSuccessRatio = new System.Windows.Forms.Label();
            this.LabDecodeSuccessCount = new System.Windows.Forms.Label();
            this.LabDecodeSuccessNum = new System.Windows.Forms.Label();
            this.LabTrigCount = new System.Windows.Forms.Label();
            this.LabTrigNum = new System.Windows.Forms.Label();
            this.LabMaxDecodeTime = new System.Windows.Forms.Label();
            this.LabMaxms = new System.Windows.Forms.Label();
            this.LabMaxDecTime = new System.Windows.Forms.Label();
            this.LabAveMs = new System.Windows.Forms.Label();
            this.LabAveDecodeTime = new System.Windows.Forms.Label();
            this.LabAveTime = new System.Windows.Forms.Label();
            this.LabDecodeMs = new System.Windows.Forms.Label();
            this.LabNowDecodeTime = new System.Windows.Forms.Label();
            this.LabCurrentTime = new System.Windows.Forms.Label();
            this.LabDecodeState = new System.Windows.Forms.Label();
            this.ChartDecodeTime = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.PanImageShow = new System.Windows.Forms.Panel();
            this.CobImageSizeSel = new System.Windows.Forms.ComboBox();
            this.LabImageSize = new System.Windows.Forms.Label();
            this.ChbCloseSaveCOMMode = new System.Windows.Forms.CheckBox();
            this.ChbSameCodeDectect = new System.Windows.Forms.CheckBox();
            this.ChbSaveImage = new System.Windows.Forms.CheckBox();
            this.LabFps = new System.Windows.Forms.Label();
            this.LabImageRate = new System.Windows.Forms.Label();
            this.LabImgRate = new System.Windows.Forms.Label();
            this.PanImage = new ImagePanel(this.components);
            this.LabBarcodeData = new System.Windows.Forms.Label();
            this.LabBarcodeNei = new System.Windows.Forms.Label();
            this.LabBarcodeType = new System.Windows.Forms.Label();
            this.LabBarcodeLei = new System.Windows.Forms.Label();
            this.LabBarcodeLen = new System.Windows.Forms.Label();
            this.LabBarcodeChang = new System.Windows.Forms.Label();
            this.LabCurrenImage = new System.Windows.Forms.Label();
            this.PanStateLeft = new System.Windows.Forms.Panel();
            this.LabInformation = new System.Windows.Forms.Label();
            this.LabInformationName = new System.Windows.Forms.Label();
            this.LabImageROIMode = new System.Windows.Forms.Label();
            this.LabImgROI = new System.Windows.Forms.Label();
            this.LabStateLeft = new System.Windows.Forms.Label();
            this.LabWhiteLightState = new System.Windows.Forms.Label();
            this.LabRedLightState = new System.Windows.Forms.Label();
            this.LabWhiteLight = new System.Windows.Forms.Label();
            this.LabRedLight = new System.Windows.Forms.Label();
            this.LabModeState = new System.Windows.Forms.Label();
            this.LabBaudrateState = new System.Windows.Forms.Label();
            this.LabMode = new System.Windows.Forms.Label();
            this.LabBaudrate = new System.Windows.Forms.Label();
            this.LabDeviceState = new System.Windows.Forms.Label();
            this.LabDevice = new System.Windows.Forms.Label();
            this.PanModule = new System.Windows.Forms.Panel();
            this.PanWhiteLight = new System.Windows.Forms.Panel();
            this.PanRedLight = new System.Windows.Forms.Panel();
            this.PanelLeftTool = new System.Windows.Forms.Panel();
            this.PanToolSet = new System.Windows.Forms.Panel();
            this.BtnGetRawImage = new System.Windows.Forms.Button();
            this.BtnAutoModeInverse = new System.Windows.Forms.Button();
            this.BtnTrigTypeByPC = new System.Windows.Forms.Button();
            this.TxbSameCodeDelay = new System.Windows.Forms.TextBox();
            this.TxbAutoModeInverse = new System.Windows.Forms.TextBox();
            this.LabSameMs = new System.Windows.Forms.Label();
            this.BtnOpenDebugMode = new System.Windows.Forms.Button();
            this.LabInvertTips = new System.Windows.Forms.Label();
            this.BtnRecoverROI = new System.Windows.Forms.Button();
            this.LabTipsROI = new System.Windows.Forms.Label();
            this.CobBaudrateSet = new System.Windows.Forms.ComboBox();
            this.LabBaudrateSet = new System.Windows.Forms.Label();
            this.BtnRestartDevice = new System.Windows.Forms.Button();
            this.BtnRecoverUser = new System.Windows.Forms.Button();
            this.BtnSaveToUser = new System.Windows.Forms.Button();
            this.BtnRecoverFactory = new System.Windows.Forms.Button();
            this.BtnSaveNow = new System.Windows.Forms.Button();
            this.BtnImageRoiCancel = new System.Windows.Forms.Button();
            this.ChbImageInverse = new System.Windows.Forms.CheckBox();
            this.ChbEqualizeHist = new System.Windows.Forms.CheckBox();
            this.TxbRoiH = new System.Windows.Forms.TextBox();
            this.TxbRoiW = new System.Windows.Forms.TextBox();
            this.TxbRoiY0 = new System.Windows.Forms.TextBox();
            this.TxbRoiX0 = new System.Windows.Forms.TextBox();
            this.ChbTrigTypeByExit = new System.Windows.Forms.RadioButton();
            this.LabDeviceControl = new System.Windows.Forms.Label();
            this.BtnImageRoiSet = new System.Windows.Forms.Button();
            this.LabRoiH = new System.Windows.Forms.Label();
            this.LabRoiW = new System.Windows.Forms.Label();
            this.LabRoiY0 = new System.Windows.Forms.Label();
            this.LabRoiX0 = new System.Windows.Forms.Label();
            this.LabImageRoi = new System.Windows.Forms.Label();
            this.ChbImageMirror = new System.Windows.Forms.CheckBox();
            this.ChbContrastEnhance = new System.Windows.Forms.CheckBox();
            this.LabImageProc = new System.Windows.Forms.Label();
            this.ChbTrigTypeByAuto = new System.Windows.Forms.RadioButton();
            this.LabTrigType = new System.Windows.Forms.Label();
            this.LabTrigms = new System.Windows.Forms.Label();
            this.LabToolSetting = new System.Windows.Forms.Label();
            this.TtpCursor = new System.Windows.Forms.ToolTip(this.components);
            this.PanBrameBex = new System.Windows.Forms.Panel();
            this.PanTitle.SuspendLayout();
            this.MnsMain.SuspendLayout();
            this.PanMain.SuspendLayout();
            this.PanMessageOut.SuspendLayout();
            this.PanAdjust.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TrbExtraLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrbGlbGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrbExpTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrbWhileLight)).BeginInit();
            this.PanTimeWave.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChartDecodeTime)).BeginInit();
            this.PanImageShow.SuspendLayout();
            this.PanStateLeft.SuspendLayout();
            this.PanModule.SuspendLayout();
            this.PanelLeftTool.SuspendLayout();
            this.PanToolSet.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanTitle
            // 
            this.PanTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PanTitle.BackColor = System.Drawing.Color.AliceBlue;
            this.PanTitle.Controls.Add(this.LabTitle);
            this.PanTitle.Controls.Add(this.PanIcon);
            this.PanTitle.Controls.Add(this.BtnMinbox);
            this.PanTitle.Controls.Add(this.BtnClose);
            this.PanTitle.Controls.Add(this.BtnMaxbox);
            this.PanTitle.Location = new System.Drawing.Point(0, 0);
            this.PanTitle.Name = "PanTitle";
            this.PanTitle.Size = new System.Drawing.Size(800, 25);
            this.PanTitle.TabIndex = 3;
            this.PanTitle.DoubleClick += new System.EventHandler(this.PanTitle_DoubleClick);
            this.PanTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PanTitle_MouseDown);
            this.PanTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PanTitle_MouseMove);
            // 
            // LabTitle
            // 
            this.LabTitle.AutoSize = true;
            this.LabTitle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabTitle.Location = new System.Drawing.Point(34, 5);
            this.LabTitle.Name = "LabTitle";
            this.LabTitle.Size = new System.Drawing.Size(176, 16);
            this.LabTitle.TabIndex = 4;
            this.LabTitle.Text = "丰泽信DPM设备配置工具";
            this.LabTitle.DoubleClick += new System.EventHandler(this.LabTitle_DoubleClick);
            this.LabTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LabTitle_MouseDown);
            this.LabTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LabTitle_MouseMove);
            // 
            // PanIcon
            // 
            this.PanIcon.BackgroundImage = global::合杰DPM设备配置工具Winform.Properties.Resources.Logo;
            this.PanIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PanIcon.Location = new System.Drawing.Point(2, 0);
            this.PanIcon.Name = "PanIcon";
            this.PanIcon.Size = new System.Drawing.Size(25, 25);
            this.PanIcon.TabIndex = 3;
            // 
            // BtnMinbox
            // 
            this.BtnMinbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnMinbox.BackColor = System.Drawing.Color.Transparent;
            this.BtnMinbox.FlatAppearance.BorderSize = 0;
            this.BtnMinbox.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BtnMinbox.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.BtnMinbox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnMinbox.Image = 合杰DPM设备配置工具Winform.Properties.Resources.btn_mini_normal;
            this.BtnMinbox.Location = new System.Drawing.Point(682, 0);
            this.BtnMinbox.Name = "BtnMinbox";
            this.BtnMinbox.Size = new System.Drawing.Size(33, 23);
            this.BtnMinbox.TabIndex = 2;
            this.BtnMinbox.TabStop = false;
            this.BtnMinbox.UseVisualStyleBackColor = true;
            this.BtnMinbox.Click += new System.EventHandler(this.BtnMinbox_Click);
            this.BtnMinbox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BtnMinbox_MouseDown);
            this.BtnMinbox.MouseEnter += new System.EventHandler(this.BtnMinbox_MouseEnter);
            this.BtnMinbox.MouseLeave += new System.EventHandler(this.BtnMinbox_MouseLeave);
            // 
            // BtnClose
            // 
            this.BtnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnClose.BackColor = System.Drawing.Color.Transparent;
            this.BtnClose.FlatAppearance.BorderSize = 0;
            this.BtnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BtnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.BtnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnClose.Image = global::合杰DPM设备配置工具Winform.Properties.Resources.btn_close_disable;
            this.BtnClose.Location = new System.Drawing.Point(757, 0);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(40, 23);
            this.BtnClose.TabIndex = 0;
            this.BtnClose.TabStop = false;
            this.BtnClose.UseVisualStyleBackColor = true;
            this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
            this.BtnClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BtnClose_MouseDown);
            this.BtnClose.MouseEnter += new System.EventHandler(this.BtnClose_MouseEnter);
            this.BtnClose.MouseLeave += new System.EventHandler(this.BtnClose_MouseLeave);
            // 
            // BtnMaxbox
            // 
            this.BtnMaxbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnMaxbox.BackColor = System.Drawing.Color.Transparent;
            this.BtnMaxbox.FlatAppearance.BorderSize = 0;
            this.BtnMaxbox.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BtnMaxbox.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.BtnMaxbox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnMaxbox.Image = 合杰DPM设备配置工具Winform.Properties.Resources.btn_max_normal;
            this.BtnMaxbox.Location = new System.Drawing.Point(718, 0);
            this.BtnMaxbox.Name = "BtnMaxbox";
            this.BtnMaxbox.Size = new System.Drawing.Size(33, 23);
            this.BtnMaxbox.TabIndex = 1;
            this.BtnMaxbox.TabStop = false;
            this.BtnMaxbox.UseVisualStyleBackColor = true;
            this.BtnMaxbox.Click += new System.EventHandler(this.BtnMaxbox_Click);
            this.BtnMaxbox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BtnMaxbox_MouseDown);
            this.BtnMaxbox.MouseEnter += new System.EventHandler(this.BtnMaxbox_MouseEnter);
            this.BtnMaxbox.MouseLeave += new System.EventHandler(this.BtnMaxbox_MouseLeave);
            // 
            // MnsMain
            // 
            this.MnsMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MnsMain.AutoSize = false;
            this.MnsMain.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.MnsMain.Dock = System.Windows.Forms.DockStyle.None;
            this.MnsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.文件ToolStripMenuItem,
            this.工具ToolStripMenuItem,
            this.连接ToolStripMenuItem,
            this.关于ToolStripMenuItem,
            this.设置ToolStripMenuItem});
            this.MnsMain.Location = new System.Drawing.Point(0, 25);
            this.MnsMain.Name = "MnsMain";
            this.MnsMain.Size = new System.Drawing.Size(800, 27);
            this.MnsMain.TabIndex = 5;
            this.MnsMain.Text = "menuStrip1";
            // 
            // 文件ToolStripMenuItem
            // 
            this.文件ToolStripMenuItem.BackColor = System.Drawing.Color.Transparent;
            this.文件ToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.文件ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.打开配置ToolStripMenuItem,
            this.保存设置ToolStripMenuItem,
            this.生成配置码ToolStripMenuItem});
            this.文件ToolStripMenuItem.Name = "文件ToolStripMenuItem";
            this.文件ToolStripMenuItem.Size = new System.Drawing.Size(44, 23);
            this.文件ToolStripMenuItem.Text = "文件";
            // 
            // 打开配置ToolStripMenuItem
            // 
            this.打开配置ToolStripMenuItem.BackColor = System.Drawing.Color.Transparent;
            this.打开配置ToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.打开配置ToolStripMenuItem.Name = "打开配置ToolStripMenuItem";
            this.打开配置ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.打开配置ToolStripMenuItem.Text = "打开配置文件";
            this.打开配置ToolStripMenuItem.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.打开配置ToolStripMenuItem.Click += new System.EventHandler(this.打开配置ToolStripMenuItem_Click);
            // 
            // 保存设置ToolStripMenuItem
            // 
            this.保存设置ToolStripMenuItem.BackColor = System.Drawing.Color.Transparent;
            this.保存设置ToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.保存设置ToolStripMenuItem.Name = "保存设置ToolStripMenuItem";
            this.保存设置ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.保存设置ToolStripMenuItem.Text = "保存配置";
            this.保存设置ToolStripMenuItem.Click += new System.EventHandler(this.保存设置ToolStripMenuItem_Click);
            // 
            // 生成配置码ToolStripMenuItem
            // 
            this.生成配置码ToolStripMenuItem.BackColor = System.Drawing.Color.Transparent;
            this.生成配置码ToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.生成配置码ToolStripMenuItem.Name = "生成配置码ToolStripMenuItem";
            this.生成配置码ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.生成配置码ToolStripMenuItem.Text = "生成配置码";
            this.生成配置码ToolStripMenuItem.Visible = false;
            this.生成配置码ToolStripMenuItem.Click += new System.EventHandler(this.生成配置码ToolStripMenuItem_Click);
            // 
            // 工具ToolStripMenuItem
            // 
            this.工具ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.编码和码制选择ToolStripMenuItem,
            this.批量配置设备ToolStripMenuItem,
            this.dPM高级设置ToolStripMenuItem,
            this.图像高级设置ToolStripMenuItem,
            this.命令配置工具ToolStripMenuItem,
            this.触发指令配置ToolStripMenuItem});
            this.工具ToolStripMenuItem.Name = "工具ToolStripMenuItem";
            this.工具ToolStripMenuItem.Size = new System.Drawing.Size(44, 23);
            this.工具ToolStripMenuItem.Text = "工具";
            // 
            // 编码和码制选择ToolStripMenuItem
            // 
            this.编码和码制选择ToolStripMenuItem.Name = "编码和码制选择ToolStripMenuItem";
            this.编码和码制选择ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.编码和码制选择ToolStripMenuItem.Text = "编码和码制选择";
            this.编码和码制选择ToolStripMenuItem.Click += new System.EventHandler(this.编码和码制选择ToolStripMenuItem_Click);
            // 
            // 批量配置设备ToolStripMenuItem
            // 
            this.批量配置设备ToolStripMenuItem.Name = "批量配置设备ToolStripMenuItem";
            this.批量配置设备ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.批量配置设备ToolStripMenuItem.Text = "批量配置设备";
            this.批量配置设备ToolStripMenuItem.Visible = false;
            this.批量配置设备ToolStripMenuItem.Click += new System.EventHandler(this.批量配置设备ToolStripMenuItem_Click);
            // 
            // dPM高级设置ToolStripMenuItem
            // 
            this.dPM高级设置ToolStripMenuItem.Name = "dPM高级设置ToolStripMenuItem";
            this.dPM高级设置ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.dPM高级设置ToolStripMenuItem.Text = "DPM高级设置";
            this.dPM高级设置ToolStripMenuItem.Click += new System.EventHandler(this.dPM高级设置ToolStripMenuItem_Click);
            // 
            // 图像高级设置ToolStripMenuItem
            // 
            this.图像高级设置ToolStripMenuItem.Name = "图像高级设置ToolStripMenuItem";
            this.图像高级设置ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.图像高级设置ToolStripMenuItem.Text = "图像高级设置";
            this.图像高级设置ToolStripMenuItem.Click += new System.EventHandler(this.图像高级设置ToolStripMenuItem_Click);
            // 
            // 命令配置工具ToolStripMenuItem
            // 
            this.命令配置工具ToolStripMenuItem.Name = "命令配置工具ToolStripMenuItem";
            this.命令配置工具ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.命令配置工具ToolStripMenuItem.Text = "命令配置工具";
            this.命令配置工具ToolStripMenuItem.Click += new System.EventHandler(this.命令配置工具ToolStripMenuItem_Click);
            // 
            // 触发指令配置ToolStripMenuItem
            // 
            this.触发指令配置ToolStripMenuItem.Name = "触发指令配置ToolStripMenuItem";
            this.触发指令配置ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.触发指令配置ToolStripMenuItem.Text = "触发指令配置";
            this.触发指令配置ToolStripMenuItem.Click += new System.EventHandler(this.触发指令配置ToolStripMenuItem_Click);
            // 
            // 连接ToolStripMenuItem
            // 
            this.连接ToolStripMenuItem.Name = "连接ToolStripMenuItem";
            this.连接ToolStripMenuItem.Size = new System.Drawing.Size(44, 23);
            this.连接ToolStripMenuItem.Text = "状态";
            this.连接ToolStripMenuItem.Click += new System.EventHandler(this.连接ToolStripMenuItem_Click);
            // 
            // 关于ToolStripMenuItem
            // 
            this.关于ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.关于合杰DPM设备配置工具ToolStripMenuItem});
            this.关于ToolStripMenuItem.Name = "关于ToolStripMenuItem";
            this.关于ToolStripMenuItem.Size = new System.Drawing.Size(44, 23);
            this.关于ToolStripMenuItem.Text = "关于";
            // 
            // 关于合杰DPM设备配置工具ToolStripMenuItem
            // 
            this.关于合杰DPM设备配置工具ToolStripMenuItem.BackColor = System.Drawing.Color.Transparent;
            this.关于合杰DPM设备配置工具ToolStripMenuItem.Name = "关于合杰DPM设备配置工具ToolStripMenuItem";
            this.关于合杰DPM设备配置工具ToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.关于合杰DPM设备配置工具ToolStripMenuItem.Text = "关于DPM设备配置工具";
            this.关于合杰DPM设备配置工具ToolStripMenuItem.Click += new System.EventHandler(this.关于合杰DPM设备配置工具ToolStripMenuItem_Click);
            // 
            // 设置ToolStripMenuItem
            // 
            this.设置ToolStripMenuItem.Name = "设置ToolStripMenuItem";
            this.设置ToolStripMenuItem.Size = new System.Drawing.Size(44, 23);
            this.设置ToolStripMenuItem.Text = "设置";
            this.设置ToolStripMenuItem.Visible = false;
            this.设置ToolStripMenuItem.Click += new System.EventHandler(this.设置ToolStripMenuItem_Click);
            // 
            // PanMain
            // 
            this.PanMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PanMain.Controls.Add(this.PanMessageOut);
            this.PanMain.Controls.Add(this.PanAdjust);
            this.PanMain.Controls.Add(this.PanTimeWave);
            this.PanMain.Controls.Add(this.PanImageShow);
            this.PanMain.Controls.Add(this.PanStateLeft);
            this.PanMain.Controls.Add(this.PanModule);
            this.PanMain.Controls.Add(this.PanelLeftTool);
            this.PanMain.Location = new System.Drawing.Point(4, 55);
            this.PanMain.Name = "PanMain";
            this.PanMain.Size = new System.Drawing.Size(793, 541);
            this.PanMain.TabIndex = 6;
            // 
            // PanMessageOut
            // 
            this.PanMessageOut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.PanMessageOut.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanMessageOut.Controls.Add(this.ChbEnableModeCustom);
            this.PanMessageOut.Controls.Add(this.ChbBarcodeHidOut);
            this.PanMessageOut.Controls.Add(this.BtnClearMessage);
            this.PanMessageOut.Controls.Add(this.LabShowMessage);
            this.PanMessageOut.Controls.Add(this.TxbShowMessage);
            this.PanMessageOut.Location = new System.Drawing.Point(579, 314);
            this.PanMessageOut.Name = "PanMessageOut";
            this.PanMessageOut.Size = new System.Drawing.Size(210, 224);
            this.PanMessageOut.TabIndex = 6;
            // 
            // ChbEnableModeCustom
            // 
            this.ChbEnableModeCustom.AutoSize = true;
            this.ChbEnableModeCustom.Location = new System.Drawing.Point(84, 204);
            this.ChbEnableModeCustom.Name = "ChbEnableModeCustom";
            this.ChbEnableModeCustom.Size = new System.Drawing.Size(96, 16);
            this.ChbEnableModeCustom.TabIndex = 25;
            this.ChbEnableModeCustom.Text = "开启模板循环";
            this.ChbEnableModeCustom.UseVisualStyleBackColor = true;
            this.ChbEnableModeCustom.CheckedChanged += new System.EventHandler(this.ChbEnableModeCustom_CheckedChanged);
            // 
            // ChbBarcodeHidOut
            // 
            this.ChbBarcodeHidOut.AutoSize = true;
            this.ChbBarcodeHidOut.Location = new System.Drawing.Point(84, 3);
            this.ChbBarcodeHidOut.Name = "ChbBarcodeHidOut";
            this.ChbBarcodeHidOut.Size = new System.Drawing.Size(120, 16);
            this.ChbBarcodeHidOut.TabIndex = 3;
            this.ChbBarcodeHidOut.Text = "键盘输出条码内容";
            this.ChbBarcodeHidOut.UseVisualStyleBackColor = true;
            this.ChbBarcodeHidOut.Visible = false;
            // 
            // BtnClearMessage
            // 
            this.BtnClearMessage.Location = new System.Drawing.Point(0, 200);
            this.BtnClearMessage.Name = "BtnClearMessage";
            this.BtnClearMessage.Size = new System.Drawing.Size(75, 23);
            this.BtnClearMessage.TabIndex = 2;
            this.BtnClearMessage.Text = "清除信息";
            this.BtnClearMessage.UseVisualStyleBackColor = true;
            this.BtnClearMessage.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtnClearMessage_MouseClick);
            // 
            // LabShowMessage
            // 
            this.LabShowMessage.AutoSize = true;
            this.LabShowMessage.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabShowMessage.Location = new System.Drawing.Point(1, 5);
            this.LabShowMessage.Name = "LabShowMessage";
            this.LabShowMessage.Size = new System.Drawing.Size(75, 18);
            this.LabShowMessage.TabIndex = 1;
            this.LabShowMessage.Text = "信息输出:";
            // 
            // TxbShowMessage
            // 
            this.TxbShowMessage.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.TxbShowMessage.Location = new System.Drawing.Point(0, 23);
            this.TxbShowMessage.Multiline = true;
            this.TxbShowMessage.Name = "TxbShowMessage";
            this.TxbShowMessage.ReadOnly = true;
            this.TxbShowMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TxbShowMessage.Size = new System.Drawing.Size(208, 177);
            this.TxbShowMessage.TabIndex = 0;
            this.TxbShowMessage.TabStop = false;
            // 
            // PanAdjust
            // 
            this.PanAdjust.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PanAdjust.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanAdjust.Controls.Add(this.LabExpUnit);
            this.PanAdjust.Controls.Add(this.RdbExpUnitRatio);
            this.PanAdjust.Controls.Add(this.RdbExpUintMs);
            this.PanAdjust.Controls.Add(this.LabCurrentModeNum);
            this.PanAdjust.Controls.Add(this.BtnSavePara3);
            this.PanAdjust.Controls.Add(this.LabCurrentModeDisp);
            this.PanAdjust.Controls.Add(this.BtnSavePara2);
            this.PanAdjust.Controls.Add(this.BtnSavePara1);
            this.PanAdjust.Controls.Add(this.BtnExtraLEDAdd);
            this.PanAdjust.Controls.Add(this.BtnExtraLEDDec);
            this.PanAdjust.Controls.Add(this.BtnGlbGainAdd);
            this.PanAdjust.Controls.Add(this.BtnGlbGainDec);
            this.PanAdjust.Controls.Add(this.BtnExpTimeAdd);
            this.PanAdjust.Controls.Add(this.BtnExpTimeDec);
            this.PanAdjust.Controls.Add(this.BtnWhileLightAdd);
            this.PanAdjust.Controls.Add(this.BtnWhileLightDec);
            this.PanAdjust.Controls.Add(this.TxbExtraLED);
            this.PanAdjust.Controls.Add(this.TxbGlbGain);
            this.PanAdjust.Controls.Add(this.TxbExpTime);
            this.PanAdjust.Controls.Add(this.TxbWhiteLightPWM);
            this.PanAdjust.Controls.Add(this.LabParaAdjust);
            this.PanAdjust.Controls.Add(this.LabExtraLED);
            this.PanAdjust.Controls.Add(this.LabGlbGain);
            this.PanAdjust.Controls.Add(this.LabExpTime);
            this.PanAdjust.Controls.Add(this.LabWhiteLightPWM);
            this.PanAdjust.Controls.Add(this.TrbExtraLED);
            this.PanAdjust.Controls.Add(this.TrbGlbGain);
            this.PanAdjust.Controls.Add(this.TrbExpTime);
            this.PanAdjust.Controls.Add(this.TrbWhileLight);
            this.PanAdjust.Location = new System.Drawing.Point(579, 3);
            this.PanAdjust.Name = "PanAdjust";
            this.PanAdjust.Size = new System.Drawing.Size(211, 307);
            this.PanAdjust.TabIndex = 5;
            // 
            // LabExpUnit
            // 
            this.LabExpUnit.AutoSize = true;
            this.LabExpUnit.Location = new System.Drawing.Point(5, 76);
            this.LabExpUnit.Name = "LabExpUnit";
            this.LabExpUnit.Size = new System.Drawing.Size(59, 12);
            this.LabExpUnit.TabIndex = 44;
            this.LabExpUnit.Text = "曝光单位:";
            this.LabExpUnit.Visible = false;
            // 
            // RdbExpUnitRatio
            // 
            this.RdbExpUnitRatio.AutoSize = true;
            this.RdbExpUnitRatio.Checked = true;
            this.RdbExpUnitRatio.Location = new System.Drawing.Point(120, 74);
            this.RdbExpUnitRatio.Name = "RdbExpUnitRatio";
            this.RdbExpUnitRatio.Size = new System.Drawing.Size(47, 16);
            this.RdbExpUnitRatio.TabIndex = 43;
            this.RdbExpUnitRatio.TabStop = true;
            this.RdbExpUnitRatio.Text = "比例";
            this.RdbExpUnitRatio.UseVisualStyleBackColor = true;
            this.RdbExpUnitRatio.Visible = false;
            this.RdbExpUnitRatio.CheckedChanged += new System.EventHandler(this.RdbExpUnitRatio_CheckedChanged);
            // 
            // RdbExpUintMs
            // 
            this.RdbExpUintMs.AutoSize = true;
            this.RdbExpUintMs.Location = new System.Drawing.Point(69, 74);
            this.RdbExpUintMs.Name = "RdbExpUintMs";
            this.RdbExpUintMs.Size = new System.Drawing.Size(35, 16);
            this.RdbExpUintMs.TabIndex = 42;
            this.RdbExpUintMs.Text = "ms";
            this.RdbExpUintMs.UseVisualStyleBackColor = true;
            this.RdbExpUintMs.Visible = false;
            this.RdbExpUintMs.CheckedChanged += new System.EventHandler(this.RdbExpUintMs_CheckedChanged);
            // 
            // LabCurrentModeNum
            // 
            this.LabCurrentModeNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LabCurrentModeNum.AutoSize = true;
            this.LabCurrentModeNum.Location = new System.Drawing.Point(62, 291);
            this.LabCurrentModeNum.Name = "LabCurrentModeNum";
            this.LabCurrentModeNum.Size = new System.Drawing.Size(11, 12);
            this.LabCurrentModeNum.TabIndex = 41;
            this.LabCurrentModeNum.Text = "0";
            // 
            // BtnSavePara3
            // 
            this.BtnSavePara3.Location = new System.Drawing.Point(162, 1);
            this.BtnSavePara3.Name = "BtnSavePara3";
            this.BtnSavePara3.Size = new System.Drawing.Size(46, 23);
            this.BtnSavePara3.TabIndex = 36;
            this.BtnSavePara3.Text = "模板3";
            this.BtnSavePara3.UseVisualStyleBackColor = true;
            this.BtnSavePara3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BtnSavePara3_MouseDown);
            // 
            // LabCurrentModeDisp
            // 
            this.LabCurrentModeDisp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LabCurrentModeDisp.AutoSize = true;
            this.LabCurrentModeDisp.Location = new System.Drawing.Point(4, 291);
            this.LabCurrentModeDisp.Name = "LabCurrentModeDisp";
            this.LabCurrentModeDisp.Size = new System.Drawing.Size(59, 12);
            this.LabCurrentModeDisp.TabIndex = 40;
            this.LabCurrentModeDisp.Text = "当前模板:";
            // 
            // BtnSavePara2
            // 
            this.BtnSavePara2.Location = new System.Drawing.Point(117, 1);
            this.BtnSavePara2.Name = "BtnSavePara2";
            this.BtnSavePara2.Size = new System.Drawing.Size(46, 23);
            this.BtnSavePara2.TabIndex = 35;
            this.BtnSavePara2.Text = "模板2";
            this.BtnSavePara2.UseVisualStyleBackColor = true;
            this.BtnSavePara2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BtnSavePara2_MouseDown);
            // 
            // BtnSavePara1
            // 
            this.BtnSavePara1.Location = new System.Drawing.Point(72, 1);
            this.BtnSavePara1.Name = "BtnSavePara1";
            this.BtnSavePara1.Size = new System.Drawing.Size(46, 23);
            this.BtnSavePara1.TabIndex = 34;
            this.BtnSavePara1.Text = "模板1";
            this.BtnSavePara1.UseVisualStyleBackColor = true;
            this.BtnSavePara1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BtnSavePara1_MouseDown);
            // 
            // BtnExtraLEDAdd
            // 
            this.BtnExtraLEDAdd.Location = new System.Drawing.Point(175, 236);
            this.BtnExtraLEDAdd.Name = "BtnExtraLEDAdd";
            this.BtnExtraLEDAdd.Size = new System.Drawing.Size(24, 23);
            this.BtnExtraLEDAdd.TabIndex = 33;
            this.BtnExtraLEDAdd.TabStop = false;
            this.BtnExtraLEDAdd.Text = "▶";
            this.BtnExtraLEDAdd.UseVisualStyleBackColor = true;
            this.BtnExtraLEDAdd.Click += new System.EventHandler(this.BtnExtraLEDAdd_Click);
            // 
            // BtnExtraLEDDec
            // 
            this.BtnExtraLEDDec.Location = new System.Drawing.Point(152, 236);
            this.BtnExtraLEDDec.Name = "BtnExtraLEDDec";
            this.BtnExtraLEDDec.Size = new System.Drawing.Size(24, 23);
            this.BtnExtraLEDDec.TabIndex = 32;
            this.BtnExtraLEDDec.TabStop = false;
            this.BtnExtraLEDDec.Text = "◀";
            this.BtnExtraLEDDec.UseVisualStyleBackColor = true;
            this.BtnExtraLEDDec.Click += new System.EventHandler(this.BtnExtraLEDDec_Click);
            // 
            // BtnGlbGainAdd
            // 
            this.BtnGlbGainAdd.Location = new System.Drawing.Point(175, 162);
            this.BtnGlbGainAdd.Name = "BtnGlbGainAdd";
            this.BtnGlbGainAdd.Size = new System.Drawing.Size(24, 23);
            this.BtnGlbGainAdd.TabIndex = 31;
            this.BtnGlbGainAdd.TabStop = false;
            this.BtnGlbGainAdd.Text = "▶";
            this.BtnGlbGainAdd.UseVisualStyleBackColor = true;
            this.BtnGlbGainAdd.Click += new System.EventHandler(this.BtnGlbGainAdd_Click);
            // 
            // BtnGlbGainDec
            // 
            this.BtnGlbGainDec.Location = new System.Drawing.Point(152, 162);
            this.BtnGlbGainDec.Name = "BtnGlbGainDec";
            this.BtnGlbGainDec.Size = new System.Drawing.Size(24, 23);
            this.BtnGlbGainDec.TabIndex = 30;
            this.BtnGlbGainDec.TabStop = false;
            this.BtnGlbGainDec.Text = "◀";
            this.BtnGlbGainDec.UseVisualStyleBackColor = true;
            this.BtnGlbGainDec.Click += new System.EventHandler(this.BtnGlbGainDec_Click);
            // 
            // BtnExpTimeAdd
            // 
            this.BtnExpTimeAdd.Location = new System.Drawing.Point(175, 94);
            this.BtnExpTimeAdd.Name = "BtnExpTimeAdd";
            this.BtnExpTimeAdd.Size = new System.Drawing.Size(24, 23);
            this.BtnExpTimeAdd.TabIndex = 29;
            this.BtnExpTimeAdd.TabStop = false;
            this.BtnExpTimeAdd.Text = "▶";
            this.BtnExpTimeAdd.UseVisualStyleBackColor = true;
            this.BtnExpTimeAdd.Click += new System.EventHandler(this.BtnExpTimeAdd_Click);
            // 
            // BtnExpTimeDec
            // 
            this.BtnExpTimeDec.Location = new System.Drawing.Point(152, 94);
            this.BtnExpTimeDec.Name = "BtnExpTimeDec";
            this.BtnExpTimeDec.Size = new System.Drawing.Size(24, 23);
            this.BtnExpTimeDec.TabIndex = 28;
            this.BtnExpTimeDec.TabStop = false;
            this.BtnExpTimeDec.Text = "◀";
            this.BtnExpTimeDec.UseVisualStyleBackColor = true;
            this.BtnExpTimeDec.Click += new System.EventHandler(this.BtnExpTimeDec_Click);
            // 
            // BtnWhileLightAdd
            // 
            this.BtnWhileLightAdd.Location = new System.Drawing.Point(176, 30);
            this.BtnWhileLightAdd.Name = "BtnWhileLightAdd";
            this.BtnWhileLightAdd.Size = new System.Drawing.Size(24, 23);
            this.BtnWhileLightAdd.TabIndex = 27;
            this.BtnWhileLightAdd.TabStop = false;
            this.BtnWhileLightAdd.Text = "▶";
            this.BtnWhileLightAdd.UseVisualStyleBackColor = true;
            this.BtnWhileLightAdd.Click += new System.EventHandler(this.BtnWhileLightAdd_Click);
            // 
            // BtnWhileLightDec
            // 
            this.BtnWhileLightDec.Location = new System.Drawing.Point(153, 30);
            this.BtnWhileLightDec.Name = "BtnWhileLightDec";
            this.BtnWhileLightDec.Size = new System.Drawing.Size(24, 23);
            this.BtnWhileLightDec.TabIndex = 26;
            this.BtnWhileLightDec.TabStop = false;
            this.BtnWhileLightDec.Text = "◀";
            this.BtnWhileLightDec.UseVisualStyleBackColor = true;
            this.BtnWhileLightDec.Click += new System.EventHandler(this.BtnWhileLightDec_Click);
            // 
            // TxbExtraLED
            // 
            this.TxbExtraLED.Location = new System.Drawing.Point(122, 237);
            this.TxbExtraLED.Name = "TxbExtraLED";
            this.TxbExtraLED.ReadOnly = true;
            this.TxbExtraLED.Size = new System.Drawing.Size(30, 21);
            this.TxbExtraLED.TabIndex = 25;
            this.TxbExtraLED.Text = "64";
            // 
            // TxbGlbGain
            // 
            this.TxbGlbGain.Location = new System.Drawing.Point(122, 163);
            this.TxbGlbGain.Name = "TxbGlbGain";
            this.TxbGlbGain.ReadOnly = true;
            this.TxbGlbGain.Size = new System.Drawing.Size(30, 21);
            this.TxbGlbGain.TabIndex = 24;
            this.TxbGlbGain.Text = "32";
            // 
            // TxbExpTime
            // 
            this.TxbExpTime.Location = new System.Drawing.Point(122, 95);
            this.TxbExpTime.Name = "TxbExpTime";
            this.TxbExpTime.ReadOnly = true;
            this.TxbExpTime.Size = new System.Drawing.Size(30, 21);
            this.TxbExpTime.TabIndex = 23;
            this.TxbExpTime.Text = "128";
            // 
            // TxbWhiteLightPWM
            // 
            this.TxbWhiteLightPWM.Location = new System.Drawing.Point(123, 31);
            this.TxbWhiteLightPWM.Name = "TxbWhiteLightPWM";
            this.TxbWhiteLightPWM.ReadOnly = true;
            this.TxbWhiteLightPWM.Size = new System.Drawing.Size(30, 21);
            this.TxbWhiteLightPWM.TabIndex = 22;
            this.TxbWhiteLightPWM.Text = "100";
            // 
            // LabParaAdjust
            // 
            this.LabParaAdjust.AutoSize = true;
            this.LabParaAdjust.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabParaAdjust.Location = new System.Drawing.Point(2, 4);
            this.LabParaAdjust.Name = "LabParaAdjust";
            this.LabParaAdjust.Size = new System.Drawing.Size(75, 18);
            this.LabParaAdjust.TabIndex = 2;
            this.LabParaAdjust.Text = "参数调整:";
            // 
            // LabExtraLED
            // 
            this.LabExtraLED.AutoSize = true;
            this.LabExtraLED.Location = new System.Drawing.Point(4, 240);
            this.LabExtraLED.Name = "LabExtraLED";
            this.LabExtraLED.Size = new System.Drawing.Size(119, 12);
            this.LabExtraLED.TabIndex = 7;
            this.LabExtraLED.Text = "外扩LED亮度(0-255):";
            // 
            // LabGlbGain
            // 
            this.LabGlbGain.AutoSize = true;
            this.LabGlbGain.Location = new System.Drawing.Point(4, 166);
            this.LabGlbGain.Name = "LabGlbGain";
            this.LabGlbGain.Size = new System.Drawing.Size(113, 12);
            this.LabGlbGain.TabIndex = 6;
            this.LabGlbGain.Text = "传感器增益(0-255):";
            // 
            // LabExpTime
            // 
            this.LabExpTime.AutoSize = true;
            this.LabExpTime.Location = new System.Drawing.Point(3, 98);
            this.LabExpTime.Name = "LabExpTime";
            this.LabExpTime.Size = new System.Drawing.Size(113, 12);
            this.LabExpTime.TabIndex = 5;
            this.LabExpTime.Text = "传感器曝光(0-255):";
            // 
            // LabWhiteLightPWM
            // 
            this.LabWhiteLightPWM.AutoSize = true;
            this.LabWhiteLightPWM.Location = new System.Drawing.Point(4, 34);
            this.LabWhiteLightPWM.Name = "LabWhiteLightPWM";
            this.LabWhiteLightPWM.Size = new System.Drawing.Size(113, 12);
            this.LabWhiteLightPWM.TabIndex = 4;
            this.LabWhiteLightPWM.Text = "补光灯亮度(0-100):";
            // 
            // TrbExtraLED
            // 
            this.TrbExtraLED.Location = new System.Drawing.Point(-1, 263);
            this.TrbExtraLED.Maximum = 255;
            this.TrbExtraLED.Name = "TrbExtraLED";
            this.TrbExtraLED.Size = new System.Drawing.Size(205, 45);
            this.TrbExtraLED.TabIndex = 3;
            this.TrbExtraLED.TickStyle = System.Windows.Forms.TickStyle.None;
            this.TrbExtraLED.Value = 64;
            this.TrbExtraLED.ValueChanged += new System.EventHandler(this.TrbExtraLED_ValueChanged);
            this.TrbExtraLED.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TrbExtraLED_MouseUp);
            // 
            // TrbGlbGain
            // 
            this.TrbGlbGain.Location = new System.Drawing.Point(-1, 191);
            this.TrbGlbGain.Maximum = 255;
            this.TrbGlbGain.Name = "TrbGlbGain";
            this.TrbGlbGain.Size = new System.Drawing.Size(205, 45);
            this.TrbGlbGain.TabIndex = 2;
            this.TrbGlbGain.TickStyle = System.Windows.Forms.TickStyle.None;
            this.TrbGlbGain.Value = 32;
            this.TrbGlbGain.ValueChanged += new System.EventHandler(this.TrbGlbGain_ValueChanged);
            this.TrbGlbGain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TrbGlbGain_MouseUp);
            // 
            // TrbExpTime
            // 
            this.TrbExpTime.Location = new System.Drawing.Point(-1, 121);
            this.TrbExpTime.Maximum = 255;
            this.TrbExpTime.Name = "TrbExpTime";
            this.TrbExpTime.Size = new System.Drawing.Size(205, 45);
            this.TrbExpTime.TabIndex = 1;
            this.TrbExpTime.TickStyle = System.Windows.Forms.TickStyle.None;
            this.TrbExpTime.Value = 128;
            this.TrbExpTime.ValueChanged += new System.EventHandler(this.TrbExpTime_ValueChanged);
            this.TrbExpTime.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TrbExpTime_MouseUp);
            // 
            // TrbWhileLight
            // 
            this.TrbWhileLight.Location = new System.Drawing.Point(-1, 55);
            this.TrbWhileLight.Maximum = 100;
            this.TrbWhileLight.Name = "TrbWhileLight";
            this.TrbWhileLight.Size = new System.Drawing.Size(205, 45);
            this.TrbWhileLight.TabIndex = 0;
            this.TrbWhileLight.TickStyle = System.Windows.Forms.TickStyle.None;
            this.TrbWhileLight.Value = 100;
            this.TrbWhileLight.ValueChanged += new System.EventHandler(this.TrbWhileLight_ValueChanged);
            this.TrbWhileLight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TrbWhileLight_MouseUp);
            // 
            // PanTimeWave
            // 
            this.PanTimeWave.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PanTimeWave.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanTimeWave.Controls.Add(this.LabDecodeProportion);
            this.PanTimeWave.Controls.Add(this.LabDecodeSuccessRatio);
            this.PanTimeWave.Controls.Add(this.LabDecodeSuccessCount);
            this.PanTimeWave.Controls.Add(this.LabDecodeSuccessNum);
            this.PanTimeWave.Controls.Add(this.LabTrigCount);
            this.PanTimeWave.Controls.Add(this.LabTrigNum);
            this.PanTimeWave.Controls.Add(this.LabMaxDecodeTime);
            this.PanTimeWave.Controls.Add(this.LabMaxms);
            this.PanTimeWave.Controls.Add(this.LabMaxDecTime);
            this.PanTimeWave.Controls.Add(this.LabAveMs);
            this.PanTimeWave.Controls.Add(this.LabAveDecodeTime);
            this.PanTimeWave.Controls.Add(this.LabAveTime);
            this.PanTimeWave.Controls.Add(this.LabDecodeMs);
            this.PanTimeWave.Controls.Add(this.LabNowDecodeTime);
            this.PanTimeWave.Controls.Add(this.LabCurrentTime);
            this.PanTimeWave.Controls.Add(this.LabDecodeState);
            this.PanTimeWave.Controls.Add(this.ChartDecodeTime);
            this.PanTimeWave.Location = new System.Drawing.Point(192, 314);
            this.PanTimeWave.Name = "PanTimeWave";
            this.PanTimeWave.Size = new System.Drawing.Size(381, 224);
            this.PanTimeWave.TabIndex = 4;
            // 
            // LabDecodeProportion
            // 
            this.LabDecodeProportion.AutoSize = true;
            this.LabDecodeProportion.Location = new System.Drawing.Point(337, 37);
            this.LabDecodeProportion.Name = "LabDecodeProportion";
            this.LabDecodeProportion.Size = new System.Drawing.Size(29, 12);
            this.LabDecodeProportion.TabIndex = 17;
            this.LabDecodeProportion.Text = "100%";
            // 
            // LabDecodeSuccessRatio
            // 
            this.LabDecodeSuccessRatio.AutoSize = true;
            this.LabDecodeSuccessRatio.Location = new System.Drawing.Point(255, 37);
            this.LabDecodeSuccessRatio.Name = "LabDecodeSuccessRatio";
            this.LabDecodeSuccessRatio.Size = new System.Drawing.Size(71, 12);
            this.LabDecodeSuccessRatio.TabIndex = 16;
            this.LabDecodeSuccessRatio.Text = "解码成功率:";
            // 
            // LabDecodeSuccessCount
            // 
            this.LabDecodeSuccessCount.AutoSize = true;
            this.LabDecodeSuccessCount.Location = new System.Drawing.Point(209, 37);
            this.LabDecodeSuccessCount.Name = "LabDecodeSuccessCount";
            this.LabDecodeSuccessCount.Size = new System.Drawing.Size(11, 12);
            this.LabDecodeSuccessCount.TabIndex = 15;
            this.LabDecodeSuccessCount.Text = "0";
            // 
            // LabDecodeSuccessNum
            // 
            this.LabDecodeSuccessNum.AutoSize = true;
            this.LabDecodeSuccessNum.Location = new System.Drawing.Point(126, 36);
            this.LabDecodeSuccessNum.Name = "LabDecodeSuccessNum";
            this.LabDecodeSuccessNum.Size = new System.Drawing.Size(83, 12);
            this.LabDecodeSuccessNum.TabIndex = 14;
            this.LabDecodeSuccessNum.Text = "解码成功次数:";
            // 
            // LabTrigCount
            // 
            this.LabTrigCount.AutoSize = true;
            this.LabTrigCount.Location = new System.Drawing.Point(86, 36);
            this.LabTrigCount.Name = "LabTrigCount";
            this.LabTrigCount.Size = new System.Drawing.Size(11, 12);
            this.LabTrigCount.TabIndex = 13;
            this.LabTrigCount.Text = "0";
            // 
            // LabTrigNum
            // 
            this.LabTrigNum.AutoSize = true;
            this.LabTrigNum.Location = new System.Drawing.Point(5, 36);
            this.LabTrigNum.Name = "LabTrigNum";
            this.LabTrigNum.Size = new System.Drawing.Size(83, 12);
            this.LabTrigNum.TabIndex = 12;
            this.LabTrigNum.Text = "当前触发次数:";
            // 
            // LabMaxDecodeTime
            // 
            this.LabMaxDecodeTime.AutoSize = true;
            this.LabMaxDecodeTime.Location = new System.Drawing.Point(337, 22);
            this.LabMaxDecodeTime.Name = "LabMaxDecodeTime";
            this.LabMaxDecodeTime.Size = new System.Drawing.Size(11, 12);
            this.LabMaxDecodeTime.TabIndex = 11;
            this.LabMaxDecodeTime.Text = "0";
            // 
            // LabMaxms
            // 
            this.LabMaxms.AutoSize = true;
            this.LabMaxms.Location = new System.Drawing.Point(361, 22);
            this.LabMaxms.Name = "LabMaxms";
            this.LabMaxms.Size = new System.Drawing.Size(17, 12);
            this.LabMaxms.TabIndex = 10;
            this.LabMaxms.Text = "ms";
            // 
            // LabMaxDecTime
            // 
            this.LabMaxDecTime.AutoSize = true;
            this.LabMaxDecTime.Location = new System.Drawing.Point(255, 22);
            this.LabMaxDecTime.Name = "LabMaxDecTime";
            this.LabMaxDecTime.Size = new System.Drawing.Size(83, 12);
            this.LabMaxDecTime.TabIndex = 9;
            this.LabMaxDecTime.Text = "最大解码耗时:";
            // 
            // LabAveMs
            // 
            this.LabAveMs.AutoSize = true;
            this.LabAveMs.Location = new System.Drawing.Point(233, 22);
            this.LabAveMs.Name = "LabAveMs";
            this.LabAveMs.Size = new System.Drawing.Size(17, 12);
            this.LabAveMs.TabIndex = 8;
            this.LabAveMs.Text = "ms";
            // 
            // LabAveDecodeTime
            // 
            this.LabAveDecodeTime.AutoSize = true;
            this.LabAveDecodeTime.Location = new System.Drawing.Point(209, 22);
            this.LabAveDecodeTime.Name = "LabAveDecodeTime";
            this.LabAveDecodeTime.Size = new System.Drawing.Size(11, 12);
            this.LabAveDecodeTime.TabIndex = 7;
            this.LabAveDecodeTime.Text = "0";
            // 
            // LabAveTime
            // 
            this.LabAveTime.AutoSize = true;
            this.LabAveTime.Location = new System.Drawing.Point(126, 22);
            this.LabAveTime.Name = "LabAveTime";
            this.LabAveTime.Size = new System.Drawing.Size(83, 12);
            this.LabAveTime.TabIndex = 6;
            this.LabAveTime.Text = "平均解码耗时:";
            // 
            // LabDecodeMs
            // 
            this.LabDecodeMs.AutoSize = true;
            this.LabDecodeMs.Location = new System.Drawing.Point(108, 22);
            this.LabDecodeMs.Name = "LabDecodeMs";
            this.LabDecodeMs.Size = new System.Drawing.Size(17, 12);
            this.LabDecodeMs.TabIndex = 5;
            this.LabDecodeMs.Text = "ms";
            // 
            // LabNowDecodeTime
            // 
            this.LabNowDecodeTime.AutoSize = true;
            this.LabNowDecodeTime.Location = new System.Drawing.Point(86, 22);
            this.LabNowDecodeTime.Name = "LabNowDecodeTime";
            this.LabNowDecodeTime.Size = new System.Drawing.Size(11, 12);
            this.LabNowDecodeTime.TabIndex = 4;
            this.LabNowDecodeTime.Text = "0";
            // 
            // LabCurrentTime
            // 
            this.LabCurrentTime.AutoSize = true;
            this.LabCurrentTime.Location = new System.Drawing.Point(4, 22);
            this.LabCurrentTime.Name = "LabCurrentTime";
            this.LabCurrentTime.Size = new System.Drawing.Size(83, 12);
            this.LabCurrentTime.TabIndex = 3;
            this.LabCurrentTime.Text = "当前解码耗时:";
            // 
            // LabDecodeState
            // 
            this.LabDecodeState.AutoSize = true;
            this.LabDecodeState.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabDecodeState.Location = new System.Drawing.Point(3, 4);
            this.LabDecodeState.Name = "LabDecodeState";
            this.LabDecodeState.Size = new System.Drawing.Size(75, 18);
            this.LabDecodeState.TabIndex = 2;
            this.LabDecodeState.Text = "解码状态:";
            // 
            // ChartDecodeTime
            // 
            this.ChartDecodeTime.BackColor = System.Drawing.Color.Transparent;
            chartArea1.AxisX.Crossing = double.MinValue;
            chartArea1.AxisX.InterlacedColor = System.Drawing.Color.Transparent;
            chartArea1.AxisX.Interval = 2D;
            chartArea1.AxisX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea1.AxisX.MajorGrid.Enabled = false;
            chartArea1.AxisX.Maximum = 20D;
            chartArea1.AxisX.Minimum = 0D;
            chartArea1.AxisY.ArrowStyle = System.Windows.Forms.DataVisualization.Charting.AxisArrowStyle.Triangle;
            chartArea1.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea1.BackColor = System.Drawing.Color.Transparent;
            chartArea1.Name = "ChartArea1";
            this.ChartDecodeTime.ChartAreas.Add(chartArea1);
            legend1.BackColor = System.Drawing.Color.Transparent;
            legend1.Enabled = false;
            legend1.IsDockedInsideChartArea = false;
            legend1.Name = "Legend1";
            this.ChartDecodeTime.Legends.Add(legend1);
            this.ChartDecodeTime.Location = new System.Drawing.Point(-14, 42);
            this.ChartDecodeTime.Name = "ChartDecodeTime";
            series1.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series1.Legend = "Legend1";
            series1.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series1.Name = "DecodeTime";
            series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Int32;
            series1.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Int32;
            this.ChartDecodeTime.Series.Add(series1);
            this.ChartDecodeTime.Size = new System.Drawing.Size(406, 190);
            this.ChartDecodeTime.TabIndex = 0;
            this.ChartDecodeTime.Text = "DecodeTimeStatistics";
            this.ChartDecodeTime.GetToolTipText += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ToolTipEventArgs>(this.ChartDecodeTime_GetToolTipText);
            // 
            // PanImageShow
            // 
            this.PanImageShow.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PanImageShow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanImageShow.Controls.Add(this.CobImageSizeSel);
            this.PanImageShow.Controls.Add(this.LabImageSize);
            this.PanImageShow.Controls.Add(this.ChbCloseSaveCOMMode);
            this.PanImageShow.Controls.Add(this.ChbSameCodeDectect);
            this.PanImageShow.Controls.Add(this.ChbSaveImage);
            this.PanImageShow.Controls.Add(this.LabFps);
            this.PanImageShow.Controls.Add(this.LabImageRate);
            this.PanImageShow.Controls.Add(this.LabImgRate);
            this.PanImageShow.Controls.Add(this.PanImage);
            this.PanImageShow.Controls.Add(this.LabBarcodeData);
            this.PanImageShow.Controls.Add(this.LabBarcodeNei);
            this.PanImageShow.Controls.Add(this.LabBarcodeType);
            this.PanImageShow.Controls.Add(this.LabBarcodeLei);
            this.PanImageShow.Controls.Add(this.LabBarcodeLen);
            this.PanImageShow.Controls.Add(this.LabBarcodeChang);
            this.PanImageShow.Controls.Add(this.LabCurrenImage);
            this.PanImageShow.Location = new System.Drawing.Point(192, 3);
            this.PanImageShow.Name = "PanImageShow";
            this.PanImageShow.Size = new System.Drawing.Size(382, 308);
            this.PanImageShow.TabIndex = 3;
            // 
            // CobImageSizeSel
            // 
            this.CobImageSizeSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CobImageSizeSel.FormattingEnabled = true;
            this.CobImageSizeSel.Items.AddRange(new object[] {
            "超高清",
            "高清",
            "正常"});
            this.CobImageSizeSel.Location = new System.Drawing.Point(149, 1);
            this.CobImageSizeSel.Name = "CobImageSizeSel";
            this.CobImageSizeSel.Size = new System.Drawing.Size(84, 20);
            this.CobImageSizeSel.TabIndex = 41;
            this.CobImageSizeSel.SelectedIndexChanged += new System.EventHandler(this.CobImageSizeSel_SelectedIndexChanged);
            // 
            // LabImageSize
            // 
            this.LabImageSize.AutoSize = true;
            this.LabImageSize.Location = new System.Drawing.Point(79, 6);
            this.LabImageSize.Name = "LabImageSize";
            this.LabImageSize.Size = new System.Drawing.Size(71, 12);
            this.LabImageSize.TabIndex = 41;
            this.LabImageSize.Text = "图像清晰度:";
            // 
            // ChbCloseSaveCOMMode
            // 
            this.ChbCloseSaveCOMMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ChbCloseSaveCOMMode.AutoSize = true;
            this.ChbCloseSaveCOMMode.Location = new System.Drawing.Point(232, 283);
            this.ChbCloseSaveCOMMode.Name = "ChbCloseSaveCOMMode";
            this.ChbCloseSaveCOMMode.Size = new System.Drawing.Size(72, 16);
            this.ChbCloseSaveCOMMode.TabIndex = 40;
            this.ChbCloseSaveCOMMode.Text = "虚拟串口";
            this.ChbCloseSaveCOMMode.UseVisualStyleBackColor = true;
            this.ChbCloseSaveCOMMode.Visible = false;
            this.ChbCloseSaveCOMMode.CheckedChanged += new System.EventHandler(this.ChbCloseSaveCOMMode_CheckedChanged);
            // 
            // ChbSameCodeDectect
            // 
            this.ChbSameCodeDectect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ChbSameCodeDectect.AutoSize = true;
            this.ChbSameCodeDectect.Location = new System.Drawing.Point(305, 283);
            this.ChbSameCodeDectect.Name = "ChbSameCodeDectect";
            this.ChbSameCodeDectect.Size = new System.Drawing.Size(60, 16);
            this.ChbSameCodeDectect.TabIndex = 39;
            this.ChbSameCodeDectect.Text = "防重码";
            this.ChbSameCodeDectect.UseVisualStyleBackColor = true;
            this.ChbSameCodeDectect.Visible = false;
            this.ChbSameCodeDectect.CheckedChanged += new System.EventHandler(this.ChbSameCodeDectect_CheckedChanged);
            // 
            // ChbSaveImage
            // 
            this.ChbSaveImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ChbSaveImage.AutoSize = true;
            this.ChbSaveImage.Location = new System.Drawing.Point(305, 265);
            this.ChbSaveImage.Name = "ChbSaveImage";
            this.ChbSaveImage.Size = new System.Drawing.Size(72, 16);
            this.ChbSaveImage.TabIndex = 38;
            this.ChbSaveImage.Text = "保存图像";
            this.ChbSaveImage.UseVisualStyleBackColor = true;
            this.ChbSaveImage.Visible = false;
            this.ChbSaveImage.CheckedChanged += new System.EventHandler(this.ChbSaveImage_CheckedChanged);
            // 
            // LabFps
            // 
            this.LabFps.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LabFps.AutoSize = true;
            this.LabFps.Location = new System.Drawing.Point(280, 266);
            this.LabFps.Name = "LabFps";
            this.LabFps.Size = new System.Drawing.Size(23, 12);
            this.LabFps.TabIndex = 13;
            this.LabFps.Text = "fps";
            // 
            // LabImageRate
            // 
            this.LabImageRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LabImageRate.AutoSize = true;
            this.LabImageRate.Location = new System.Drawing.Point(262, 266);
            this.LabImageRate.Name = "LabImageRate";
            this.LabImageRate.Size = new System.Drawing.Size(17, 12);
            this.LabImageRate.TabIndex = 12;
            this.LabImageRate.Text = "10";
            // 
            // LabImgRate
            // 
            this.LabImgRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LabImgRate.AutoSize = true;
            this.LabImgRate.Location = new System.Drawing.Point(206, 266);
            this.LabImgRate.Name = "LabImgRate";
            this.LabImgRate.Size = new System.Drawing.Size(59, 12);
            this.LabImgRate.TabIndex = 11;
            this.LabImgRate.Text = "图像帧率:";
            // 
            // PanImage
            // 
            this.PanImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PanImage.BackgroundImage = global::合杰DPM设备配置工具Winform.Properties.Resources.ImageBack;
            this.PanImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.PanImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanImage.Location = new System.Drawing.Point(1, 22);
            this.PanImage.Name = "PanImage";
            this.PanImage.Size = new System.Drawing.Size(378, 242);
            this.PanImage.TabIndex = 0;
            this.PanImage.SizeChanged += new System.EventHandler(this.PanImage_SizeChanged);
            this.PanImage.DoubleClick += new System.EventHandler(this.PanImage_DoubleClick);
            this.PanImage.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PanImage_MouseClick);
            this.PanImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PanImage_MouseDown);
            this.PanImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PanImage_MouseMove);
            this.PanImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PanImage_MouseUp);
            // 
            // LabBarcodeData
            // 
            this.LabBarcodeData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LabBarcodeData.AutoSize = true;
            this.LabBarcodeData.Location = new System.Drawing.Point(70, 283);
            this.LabBarcodeData.Name = "LabBarcodeData";
            this.LabBarcodeData.Size = new System.Drawing.Size(0, 12);
            this.LabBarcodeData.TabIndex = 10;
            // 
            // LabBarcodeNei
            // 
            this.LabBarcodeNei.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LabBarcodeNei.AutoSize = true;
            this.LabBarcodeNei.Location = new System.Drawing.Point(5, 283);
            this.LabBarcodeNei.Name = "LabBarcodeNei";
            this.LabBarcodeNei.Size = new System.Drawing.Size(59, 12);
            this.LabBarcodeNei.TabIndex = 9;
            this.LabBarcodeNei.Text = "条码内容:";
            // 
            // LabBarcodeType
            // 
            this.LabBarcodeType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LabBarcodeType.AutoSize = true;
            this.LabBarcodeType.Location = new System.Drawing.Point(135, 266);
            this.LabBarcodeType.Name = "LabBarcodeType";
            this.LabBarcodeType.Size = new System.Drawing.Size(65, 12);
            this.LabBarcodeType.TabIndex = 8;
            this.LabBarcodeType.Text = "DataMatrix";
            // 
            // LabBarcodeLei
            // 
            this.LabBarcodeLei.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LabBarcodeLei.AutoSize = true;
            this.LabBarcodeLei.Location = new System.Drawing.Point(79, 266);
            this.LabBarcodeLei.Name = "LabBarcodeLei";
            this.LabBarcodeLei.Size = new System.Drawing.Size(59, 12);
            this.LabBarcodeLei.TabIndex = 7;
            this.LabBarcodeLei.Text = "条码类型:";
            // 
            // LabBarcodeLen
            // 
            this.LabBarcodeLen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LabBarcodeLen.AutoSize = true;
            this.LabBarcodeLen.Location = new System.Drawing.Point(63, 267);
            this.LabBarcodeLen.Name = "LabBarcodeLen";
            this.LabBarcodeLen.Size = new System.Drawing.Size(11, 12);
            this.LabBarcodeLen.TabIndex = 6;
            this.LabBarcodeLen.Text = "0";
            // 
            // LabBarcodeChang
            // 
            this.LabBarcodeChang.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LabBarcodeChang.AutoSize = true;
            this.LabBarcodeChang.Location = new System.Drawing.Point(5, 267);
            this.LabBarcodeChang.Name = "LabBarcodeChang";
            this.LabBarcodeChang.Size = new System.Drawing.Size(59, 12);
            this.LabBarcodeChang.TabIndex = 5;
            this.LabBarcodeChang.Text = "条码长度:";
            // 
            // LabCurrenImage
            // 
            this.LabCurrenImage.AutoSize = true;
            this.LabCurrenImage.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabCurrenImage.Location = new System.Drawing.Point(3, 4);
            this.LabCurrenImage.Name = "LabCurrenImage";
            this.LabCurrenImage.Size = new System.Drawing.Size(75, 18);
            this.LabCurrenImage.TabIndex = 3;
            this.LabCurrenImage.Text = "实时图像:";
            // 
            // PanStateLeft
            // 
            this.PanStateLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.PanStateLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanStateLeft.Controls.Add(this.LabInformation);
            this.PanStateLeft.Controls.Add(this.LabInformationName);
            this.PanStateLeft.Controls.Add(this.LabImageROIMode);
            this.PanStateLeft.Controls.Add(this.LabImgROI);
            this.PanStateLeft.Controls.Add(this.LabStateLeft);
            this.PanStateLeft.Controls.Add(this.LabWhiteLightState);
            this.PanStateLeft.Controls.Add(this.LabRedLightState);
            this.PanStateLeft.Controls.Add(this.LabWhiteLight);
            this.PanStateLeft.Controls.Add(this.LabRedLight);
            this.PanStateLeft.Controls.Add(this.LabModeState);
            this.PanStateLeft.Controls.Add(this.LabBaudrateState);
            this.PanStateLeft.Controls.Add(this.LabMode);
            this.PanStateLeft.Controls.Add(this.LabBaudrate);
            this.PanStateLeft.Controls.Add(this.LabDeviceState);
            this.PanStateLeft.Controls.Add(this.LabDevice);
            this.PanStateLeft.Location = new System.Drawing.Point(3, 409);
            this.PanStateLeft.Name = "PanStateLeft";
            this.PanStateLeft.Size = new System.Drawing.Size(184, 129);
            this.PanStateLeft.TabIndex = 2;
            // 
            // LabInformation
            // 
            this.LabInformation.AutoSize = true;
            this.LabInformation.Location = new System.Drawing.Point(46, 36);
            this.LabInformation.Name = "LabInformation";
            this.LabInformation.Size = new System.Drawing.Size(23, 12);
            this.LabInformation.TabIndex = 14;
            this.LabInformation.Text = "N/A";
            // 
            // LabInformationName
            // 
            this.LabInformationName.AutoSize = true;
            this.LabInformationName.Location = new System.Drawing.Point(5, 35);
            this.LabInformationName.Name = "LabInformationName";
            this.LabInformationName.Size = new System.Drawing.Size(35, 12);
            this.LabInformationName.TabIndex = 13;
            this.LabInformationName.Text = "信息:";
            // 
            // LabImageROIMode
            // 
            this.LabImageROIMode.AutoSize = true;
            this.LabImageROIMode.Location = new System.Drawing.Point(70, 112);
            this.LabImageROIMode.Name = "LabImageROIMode";
            this.LabImageROIMode.Size = new System.Drawing.Size(29, 12);
            this.LabImageROIMode.TabIndex = 12;
            this.LabImageROIMode.Text = "打开";
            // 
            // LabImgROI
            // 
            this.LabImgROI.AutoSize = true;
            this.LabImgROI.Location = new System.Drawing.Point(6, 112);
            this.LabImgROI.Name = "LabImgROI";
            this.LabImgROI.Size = new System.Drawing.Size(53, 12);
            this.LabImgROI.TabIndex = 11;
            this.LabImgROI.Text = "图像ROI:";
            // 
            // LabStateLeft
            // 
            this.LabStateLeft.AutoSize = true;
            this.LabStateLeft.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabStateLeft.Location = new System.Drawing.Point(2, 2);
            this.LabStateLeft.Name = "LabStateLeft";
            this.LabStateLeft.Size = new System.Drawing.Size(75, 18);
            this.LabStateLeft.TabIndex = 10;
            this.LabStateLeft.Text = "设备状态:";
            // 
            // LabWhiteLightState
            // 
            this.LabWhiteLightState.AutoSize = true;
            this.LabWhiteLightState.Location = new System.Drawing.Point(70, 97);
            this.LabWhiteLightState.Name = "LabWhiteLightState";
            this.LabWhiteLightState.Size = new System.Drawing.Size(29, 12);
            this.LabWhiteLightState.TabIndex = 9;
            this.LabWhiteLightState.Text = "打开";
            // 
            // LabRedLightState
            // 
            this.LabRedLightState.AutoSize = true;
            this.LabRedLightState.Location = new System.Drawing.Point(70, 81);
            this.LabRedLightState.Name = "LabRedLightState";
            this.LabRedLightState.Size = new System.Drawing.Size(29, 12);
            this.LabRedLightState.TabIndex = 8;
            this.LabRedLightState.Text = "打开";
            // 
            // LabWhiteLight
            // 
            this.LabWhiteLight.AutoSize = true;
            this.LabWhiteLight.Location = new System.Drawing.Point(5, 97);
            this.LabWhiteLight.Name = "LabWhiteLight";
            this.LabWhiteLight.Size = new System.Drawing.Size(59, 12);
            this.LabWhiteLight.TabIndex = 7;
            this.LabWhiteLight.Text = "补光灯光:";
            // 
            // LabRedLight
            // 
            this.LabRedLight.AutoSize = true;
            this.LabRedLight.Location = new System.Drawing.Point(5, 81);
            this.LabRedLight.Name = "LabRedLight";
            this.LabRedLight.Size = new System.Drawing.Size(59, 12);
            this.LabRedLight.TabIndex = 6;
            this.LabRedLight.Text = "瞄准灯光:";
            // 
            // LabModeState
            // 
            this.LabModeState.AutoSize = true;
            this.LabModeState.Location = new System.Drawing.Point(66, 66);
            this.LabModeState.Name = "LabModeState";
            this.LabModeState.Size = new System.Drawing.Size(53, 12);
            this.LabModeState.TabIndex = 5;
            this.LabModeState.Text = "自动触发";
            // 
            // LabBaudrateState
            // 
            this.LabBaudrateState.AutoSize = true;
            this.LabBaudrateState.Location = new System.Drawing.Point(54, 50);
            this.LabBaudrateState.Name = "LabBaudrateState";
            this.LabBaudrateState.Size = new System.Drawing.Size(47, 12);
            this.LabBaudrateState.TabIndex = 4;
            this.LabBaudrateState.Text = "9600bps";
            // 
            // LabMode
            // 
            this.LabMode.AutoSize = true;
            this.LabMode.Location = new System.Drawing.Point(5, 66);
            this.LabMode.Name = "LabMode";
            this.LabMode.Size = new System.Drawing.Size(59, 12);
            this.LabMode.TabIndex = 3;
            this.LabMode.Text = "识别模式:";
            // 
            // LabBaudrate
            // 
            this.LabBaudrate.AutoSize = true;
            this.LabBaudrate.Location = new System.Drawing.Point(5, 50);
            this.LabBaudrate.Name = "LabBaudrate";
            this.LabBaudrate.Size = new System.Drawing.Size(47, 12);
            this.LabBaudrate.TabIndex = 2;
            this.LabBaudrate.Text = "波特率:";
            // 
            // LabDeviceState
            // 
            this.LabDeviceState.AutoSize = true;
            this.LabDeviceState.Location = new System.Drawing.Point(46, 20);
            this.LabDeviceState.Name = "LabDeviceState";
            this.LabDeviceState.Size = new System.Drawing.Size(41, 12);
            this.LabDeviceState.TabIndex = 1;
            this.LabDeviceState.Text = "未连接";
            // 
            // LabDevice
            // 
            this.LabDevice.AutoSize = true;
            this.LabDevice.Location = new System.Drawing.Point(5, 20);
            this.LabDevice.Name = "LabDevice";
            this.LabDevice.Size = new System.Drawing.Size(35, 12);
            this.LabDevice.TabIndex = 0;
            this.LabDevice.Text = "设备:";
            // 
            // PanModule
            // 
            this.PanModule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.PanModule.BackgroundImage = global::合杰DPM设备配置工具Winform.Properties.Resources.模型图片红灯亮白灯亮;
            this.PanModule.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PanModule.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanModule.Controls.Add(this.PanWhiteLight);
            this.PanModule.Controls.Add(this.PanRedLight);
            this.PanModule.Location = new System.Drawing.Point(3, 314);
            this.PanModule.Name = "PanModule";
            this.PanModule.Size = new System.Drawing.Size(184, 92);
            this.PanModule.TabIndex = 1;
            // 
            // PanWhiteLight
            // 
            this.PanWhiteLight.BackColor = System.Drawing.Color.Transparent;
            this.PanWhiteLight.Location = new System.Drawing.Point(54, 33);
            this.PanWhiteLight.Name = "PanWhiteLight";
            this.PanWhiteLight.Size = new System.Drawing.Size(24, 21);
            this.PanWhiteLight.TabIndex = 1;
            this.TtpCursor.SetToolTip(this.PanWhiteLight, "单击开关补光灯");
            this.PanWhiteLight.Click += new System.EventHandler(this.PanWhiteLight_Click);
            // 
            // PanRedLight
            // 
            this.PanRedLight.BackColor = System.Drawing.Color.Transparent;
            this.PanRedLight.Location = new System.Drawing.Point(105, 33);
            this.PanRedLight.Name = "PanRedLight";
            this.PanRedLight.Size = new System.Drawing.Size(20, 21);
            this.PanRedLight.TabIndex = 0;
            this.TtpCursor.SetToolTip(this.PanRedLight, "单击开关瞄准灯");
            this.PanRedLight.Click += new System.EventHandler(this.PanRedLight_Click);
            // 
            // PanelLeftTool
            // 
            this.PanelLeftTool.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.PanelLeftTool.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelLeftTool.Controls.Add(this.PanToolSet);
            this.PanelLeftTool.Controls.Add(this.LabToolSetting);
            this.PanelLeftTool.Location = new System.Drawing.Point(3, 3);
            this.PanelLeftTool.Name = "PanelLeftTool";
            this.PanelLeftTool.Size = new System.Drawing.Size(184, 309);
            this.PanelLeftTool.TabIndex = 0;
            // 
            // PanToolSet
            // 
            this.PanToolSet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PanToolSet.AutoScroll = true;
            this.PanToolSet.AutoSize = true;
            this.PanToolSet.Controls.Add(this.BtnGetRawImage);
            this.PanToolSet.Controls.Add(this.BtnAutoModeInverse);
            this.PanToolSet.Controls.Add(this.BtnTrigTypeByPC);
            this.PanToolSet.Controls.Add(this.TxbSameCodeDelay);
            this.PanToolSet.Controls.Add(this.TxbAutoModeInverse);
            this.PanToolSet.Controls.Add(this.LabSameMs);
            this.PanToolSet.Controls.Add(this.BtnOpenDebugMode);
            this.PanToolSet.Controls.Add(this.LabInvertTips);
            this.PanToolSet.Controls.Add(this.BtnRecoverROI);
            this.PanToolSet.Controls.Add(this.LabTipsROI);
            this.PanToolSet.Controls.Add(this.CobBaudrateSet);
            this.PanToolSet.Controls.Add(this.LabBaudrateSet);
            this.PanToolSet.Controls.Add(this.BtnRestartDevice);
            this.PanToolSet.Controls.Add(this.BtnRecoverUser);
            this.PanToolSet.Controls.Add(this.BtnSaveToUser);
            this.PanToolSet.Controls.Add(this.BtnRecoverFactory);
            this.PanToolSet.Controls.Add(this.BtnSaveNow);
            this.PanToolSet.Controls.Add(this.BtnImageRoiCancel);
            this.PanToolSet.Controls.Add(this.ChbImageInverse);
            this.PanToolSet.Controls.Add(this.ChbEqualizeHist);
            this.PanToolSet.Controls.Add(this.TxbRoiH);
            this.PanToolSet.Controls.Add(this.TxbRoiW);
            this.PanToolSet.Controls.Add(this.TxbRoiY0);
            this.PanToolSet.Controls.Add(this.TxbRoiX0);
            this.PanToolSet.Controls.Add(this.ChbTrigTypeByExit);
            this.PanToolSet.Controls.Add(this.LabDeviceControl);
            this.PanToolSet.Controls.Add(this.BtnImageRoiSet);
            this.PanToolSet.Controls.Add(this.LabRoiH);
            this.PanToolSet.Controls.Add(this.LabRoiW);
            this.PanToolSet.Controls.Add(this.LabRoiY0);
            this.PanToolSet.Controls.Add(this.LabRoiX0);
            this.PanToolSet.Controls.Add(this.LabImageRoi);
            this.PanToolSet.Controls.Add(this.ChbImageMirror);
            this.PanToolSet.Controls.Add(this.ChbContrastEnhance);
            this.PanToolSet.Controls.Add(this.LabImageProc);
            this.PanToolSet.Controls.Add(this.ChbTrigTypeByAuto);
            this.PanToolSet.Controls.Add(this.LabTrigType);
            this.PanToolSet.Controls.Add(this.LabTrigms);
            this.PanToolSet.Location = new System.Drawing.Point(2, 21);
            this.PanToolSet.Name = "PanToolSet";
            this.PanToolSet.Size = new System.Drawing.Size(215, 289);
            this.PanToolSet.TabIndex = 4;
            // 
            // BtnGetRawImage
            // 
            this.BtnGetRawImage.Location = new System.Drawing.Point(70, 10);
            this.BtnGetRawImage.Name = "BtnGetRawImage";
            this.BtnGetRawImage.Size = new System.Drawing.Size(69, 21);
            this.BtnGetRawImage.TabIndex = 40;
            this.BtnGetRawImage.Text = "获取原图";
            this.BtnGetRawImage.UseVisualStyleBackColor = true;
            this.BtnGetRawImage.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtnGetRawImage_MouseClick);
            // 
            // BtnAutoModeInverse
            // 
            this.BtnAutoModeInverse.Enabled = false;
            this.BtnAutoModeInverse.Location = new System.Drawing.Point(139, 10);
            this.BtnAutoModeInverse.Name = "BtnAutoModeInverse";
            this.BtnAutoModeInverse.Size = new System.Drawing.Size(41, 40);
            this.BtnAutoModeInverse.TabIndex = 36;
            this.BtnAutoModeInverse.Text = "设置间隔";
            this.BtnAutoModeInverse.UseVisualStyleBackColor = true;
            this.BtnAutoModeInverse.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtnAutoModeInverse_MouseClick);
            // 
            // BtnTrigTypeByPC
            // 
            this.BtnTrigTypeByPC.Location = new System.Drawing.Point(70, 29);
            this.BtnTrigTypeByPC.Name = "BtnTrigTypeByPC";
            this.BtnTrigTypeByPC.Size = new System.Drawing.Size(69, 21);
            this.BtnTrigTypeByPC.TabIndex = 18;
            this.BtnTrigTypeByPC.Text = "点击触发";
            this.BtnTrigTypeByPC.UseVisualStyleBackColor = true;
            this.BtnTrigTypeByPC.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtnTrigTypeByPC_MouseClick);
            // 
            // TxbSameCodeDelay
            // 
            this.TxbSameCodeDelay.Location = new System.Drawing.Point(145, 50);
            this.TxbSameCodeDelay.Name = "TxbSameCodeDelay";
            this.TxbSameCodeDelay.Size = new System.Drawing.Size(31, 21);
            this.TxbSameCodeDelay.TabIndex = 38;
            this.TxbSameCodeDelay.Text = "0";
            this.TxbSameCodeDelay.TextChanged += new System.EventHandler(this.TxbSameCodeDelay_TextChanged);
            // 
            // TxbAutoModeInverse
            // 
            this.TxbAutoModeInverse.Location = new System.Drawing.Point(59, 50);
            this.TxbAutoModeInverse.Name = "TxbAutoModeInverse";
            this.TxbAutoModeInverse.Size = new System.Drawing.Size(31, 21);
            this.TxbAutoModeInverse.TabIndex = 15;
            this.TxbAutoModeInverse.Text = "0";
            this.TxbAutoModeInverse.TextChanged += new System.EventHandler(this.TxbAutoModeInverse_TextChanged);
            // 
            // LabSameMs
            // 
            this.LabSameMs.AutoSize = true;
            this.LabSameMs.Location = new System.Drawing.Point(90, 53);
            this.LabSameMs.Name = "LabSameMs";
            this.LabSameMs.Size = new System.Drawing.Size(59, 12);
            this.LabSameMs.TabIndex = 39;
            this.LabSameMs.Text = "重码间隔:";
            // 
            // BtnOpenDebugMode
            // 
            this.BtnOpenDebugMode.Location = new System.Drawing.Point(3, 242);
            this.BtnOpenDebugMode.Name = "BtnOpenDebugMode";
            this.BtnOpenDebugMode.Size = new System.Drawing.Size(88, 23);
            this.BtnOpenDebugMode.TabIndex = 13;
            this.BtnOpenDebugMode.Text = "开启调试模式";
            this.BtnOpenDebugMode.UseVisualStyleBackColor = true;
            this.BtnOpenDebugMode.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtnOpenDebugMode_Click);
            // 
            // LabInvertTips
            // 
            this.LabInvertTips.AutoSize = true;
            this.LabInvertTips.ForeColor = System.Drawing.Color.Red;
            this.LabInvertTips.Location = new System.Drawing.Point(57, 72);
            this.LabInvertTips.Name = "LabInvertTips";
            this.LabInvertTips.Size = new System.Drawing.Size(113, 12);
            this.LabInvertTips.TabIndex = 37;
            this.LabInvertTips.Text = "0为无间隔最小100ms";
            // 
            // BtnRecoverROI
            // 
            this.BtnRecoverROI.Location = new System.Drawing.Point(136, 115);
            this.BtnRecoverROI.Name = "BtnRecoverROI";
            this.BtnRecoverROI.Size = new System.Drawing.Size(44, 23);
            this.BtnRecoverROI.TabIndex = 35;
            this.BtnRecoverROI.Text = "还原";
            this.BtnRecoverROI.UseVisualStyleBackColor = true;
            this.BtnRecoverROI.Click += new System.EventHandler(this.BtnRecoverROI_Click);
            // 
            // LabTipsROI
            // 
            this.LabTipsROI.AutoSize = true;
            this.LabTipsROI.ForeColor = System.Drawing.Color.Red;
            this.LabTipsROI.Location = new System.Drawing.Point(45, 122);
            this.LabTipsROI.Name = "LabTipsROI";
            this.LabTipsROI.Size = new System.Drawing.Size(95, 12);
            this.LabTipsROI.TabIndex = 34;
            this.LabTipsROI.Text = "请还原窗口选ROI";
            // 
            // CobBaudrateSet
            // 
            this.CobBaudrateSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CobBaudrateSet.FormattingEnabled = true;
            this.CobBaudrateSet.Items.AddRange(new object[] {
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.CobBaudrateSet.Location = new System.Drawing.Point(93, 265);
            this.CobBaudrateSet.Name = "CobBaudrateSet";
            this.CobBaudrateSet.Size = new System.Drawing.Size(84, 20);
            this.CobBaudrateSet.TabIndex = 33;
            this.CobBaudrateSet.SelectedIndexChanged += new System.EventHandler(this.CobBaudrateSet_SelectedIndexChanged);
            // 
            // LabBaudrateSet
            // 
            this.LabBaudrateSet.AutoSize = true;
            this.LabBaudrateSet.Location = new System.Drawing.Point(9, 270);
            this.LabBaudrateSet.Name = "LabBaudrateSet";
            this.LabBaudrateSet.Size = new System.Drawing.Size(71, 12);
            this.LabBaudrateSet.TabIndex = 32;
            this.LabBaudrateSet.Text = "波特率设置:";
            // 
            // BtnRestartDevice
            // 
            this.BtnRestartDevice.Location = new System.Drawing.Point(91, 242);
            this.BtnRestartDevice.Name = "BtnRestartDevice";
            this.BtnRestartDevice.Size = new System.Drawing.Size(88, 23);
            this.BtnRestartDevice.TabIndex = 31;
            this.BtnRestartDevice.Text = "重启设备";
            this.BtnRestartDevice.UseVisualStyleBackColor = true;
            this.BtnRestartDevice.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtnRestartDevice_MouseClick);
            // 
            // BtnRecoverUser
            // 
            this.BtnRecoverUser.Location = new System.Drawing.Point(91, 220);
            this.BtnRecoverUser.Name = "BtnRecoverUser";
            this.BtnRecoverUser.Size = new System.Drawing.Size(88, 23);
            this.BtnRecoverUser.TabIndex = 30;
            this.BtnRecoverUser.Text = "恢复用户设置";
            this.BtnRecoverUser.UseVisualStyleBackColor = true;
            this.BtnRecoverUser.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtnRecoverUser_MouseClick);
            // 
            // BtnSaveToUser
            // 
            this.BtnSaveToUser.Location = new System.Drawing.Point(3, 220);
            this.BtnSaveToUser.Name = "BtnSaveToUser";
            this.BtnSaveToUser.Size = new System.Drawing.Size(88, 23);
            this.BtnSaveToUser.TabIndex = 29;
            this.BtnSaveToUser.Text = "保存用户设置";
            this.BtnSaveToUser.UseVisualStyleBackColor = true;
            this.BtnSaveToUser.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtnSaveToUser_MouseClick);
            // 
            // BtnRecoverFactory
            // 
            this.BtnRecoverFactory.Location = new System.Drawing.Point(91, 198);
            this.BtnRecoverFactory.Name = "BtnRecoverFactory";
            this.BtnRecoverFactory.Size = new System.Drawing.Size(88, 23);
            this.BtnRecoverFactory.TabIndex = 28;
            this.BtnRecoverFactory.Text = "恢复出厂设置";
            this.BtnRecoverFactory.UseVisualStyleBackColor = true;
            this.BtnRecoverFactory.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtnRecoverFactory_MouseClick);
            // 
            // BtnSaveNow
            // 
            this.BtnSaveNow.Location = new System.Drawing.Point(3, 198);
            this.BtnSaveNow.Name = "BtnSaveNow";
            this.BtnSaveNow.Size = new System.Drawing.Size(88, 23);
            this.BtnSaveNow.TabIndex = 27;
            this.BtnSaveNow.Text = "保存当前设置";
            this.BtnSaveNow.UseVisualStyleBackColor = true;
            this.BtnSaveNow.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtnSaveNow_MouseClick);
            // 
            // BtnImageRoiCancel
            // 
            this.BtnImageRoiCancel.Enabled = false;
            this.BtnImageRoiCancel.Location = new System.Drawing.Point(136, 137);
            this.BtnImageRoiCancel.Name = "BtnImageRoiCancel";
            this.BtnImageRoiCancel.Size = new System.Drawing.Size(44, 45);
            this.BtnImageRoiCancel.TabIndex = 26;
            this.BtnImageRoiCancel.Text = "关闭ROI";
            this.BtnImageRoiCancel.UseVisualStyleBackColor = true;
            this.BtnImageRoiCancel.Click += new System.EventHandler(this.BtnImageRoiCancel_Click);
            // 
            // ChbImageInverse
            // 
            this.ChbImageInverse.AutoSize = true;
            this.ChbImageInverse.Location = new System.Drawing.Point(92, 102);
            this.ChbImageInverse.Name = "ChbImageInverse";
            this.ChbImageInverse.Size = new System.Drawing.Size(72, 16);
            this.ChbImageInverse.TabIndex = 24;
            this.ChbImageInverse.Text = "黑白反色";
            this.ChbImageInverse.UseVisualStyleBackColor = true;
            this.ChbImageInverse.CheckedChanged += new System.EventHandler(this.ChbImageInverse_CheckedChanged);
            // 
            // ChbEqualizeHist
            // 
            this.ChbEqualizeHist.AutoSize = true;
            this.ChbEqualizeHist.Location = new System.Drawing.Point(4, 102);
            this.ChbEqualizeHist.Name = "ChbEqualizeHist";
            this.ChbEqualizeHist.Size = new System.Drawing.Size(72, 16);
            this.ChbEqualizeHist.TabIndex = 23;
            this.ChbEqualizeHist.Text = "图像均衡";
            this.ChbEqualizeHist.UseVisualStyleBackColor = true;
            this.ChbEqualizeHist.CheckedChanged += new System.EventHandler(this.ChbEqualizeHist_CheckedChanged);
            // 
            // TxbRoiH
            // 
            this.TxbRoiH.Location = new System.Drawing.Point(67, 160);
            this.TxbRoiH.Name = "TxbRoiH";
            this.TxbRoiH.ReadOnly = true;
            this.TxbRoiH.Size = new System.Drawing.Size(26, 21);
            this.TxbRoiH.TabIndex = 22;
            this.TxbRoiH.Text = "480";
            // 
            // TxbRoiW
            // 
            this.TxbRoiW.Location = new System.Drawing.Point(67, 138);
            this.TxbRoiW.Name = "TxbRoiW";
            this.TxbRoiW.ReadOnly = true;
            this.TxbRoiW.Size = new System.Drawing.Size(26, 21);
            this.TxbRoiW.TabIndex = 21;
            this.TxbRoiW.Text = "752";
            // 
            // TxbRoiY0
            // 
            this.TxbRoiY0.Location = new System.Drawing.Point(25, 160);
            this.TxbRoiY0.Name = "TxbRoiY0";
            this.TxbRoiY0.ReadOnly = true;
            this.TxbRoiY0.Size = new System.Drawing.Size(26, 21);
            this.TxbRoiY0.TabIndex = 20;
            this.TxbRoiY0.Text = "0";
            // 
            // TxbRoiX0
            // 
            this.TxbRoiX0.Location = new System.Drawing.Point(25, 138);
            this.TxbRoiX0.Name = "TxbRoiX0";
            this.TxbRoiX0.ReadOnly = true;
            this.TxbRoiX0.Size = new System.Drawing.Size(26, 21);
            this.TxbRoiX0.TabIndex = 19;
            this.TxbRoiX0.Text = "0";
            // 
            // ChbTrigTypeByExit
            // 
            this.ChbTrigTypeByExit.AutoCheck = false;
            this.ChbTrigTypeByExit.AutoSize = true;
            this.ChbTrigTypeByExit.Location = new System.Drawing.Point(3, 15);
            this.ChbTrigTypeByExit.Name = "ChbTrigTypeByExit";
            this.ChbTrigTypeByExit.Size = new System.Drawing.Size(71, 16);
            this.ChbTrigTypeByExit.TabIndex = 13;
            this.ChbTrigTypeByExit.Text = "外部触发";
            this.ChbTrigTypeByExit.UseVisualStyleBackColor = true;
            this.ChbTrigTypeByExit.CheckedChanged += new System.EventHandler(this.ChbTrigTypeByExit_CheckedChanged);
            this.ChbTrigTypeByExit.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ChbTrigTypeByExit_MouseClick);
            // 
            // LabDeviceControl
            // 
            this.LabDeviceControl.AutoSize = true;
            this.LabDeviceControl.Location = new System.Drawing.Point(4, 183);
            this.LabDeviceControl.Name = "LabDeviceControl";
            this.LabDeviceControl.Size = new System.Drawing.Size(59, 12);
            this.LabDeviceControl.TabIndex = 11;
            this.LabDeviceControl.Text = "设备控制:";
            // 
            // BtnImageRoiSet
            // 
            this.BtnImageRoiSet.Location = new System.Drawing.Point(93, 137);
            this.BtnImageRoiSet.Name = "BtnImageRoiSet";
            this.BtnImageRoiSet.Size = new System.Drawing.Size(44, 45);
            this.BtnImageRoiSet.TabIndex = 10;
            this.BtnImageRoiSet.Text = "点击框选";
            this.BtnImageRoiSet.UseVisualStyleBackColor = true;
            this.BtnImageRoiSet.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtnImageRoiSet_MouseClick);
            // 
            // LabRoiH
            // 
            this.LabRoiH.AutoSize = true;
            this.LabRoiH.Location = new System.Drawing.Point(52, 163);
            this.LabRoiH.Name = "LabRoiH";
            this.LabRoiH.Size = new System.Drawing.Size(17, 12);
            this.LabRoiH.TabIndex = 9;
            this.LabRoiH.Text = "H:";
            // 
            // LabRoiW
            // 
            this.LabRoiW.AutoSize = true;
            this.LabRoiW.Location = new System.Drawing.Point(53, 141);
            this.LabRoiW.Name = "LabRoiW";
            this.LabRoiW.Size = new System.Drawing.Size(17, 12);
            this.LabRoiW.TabIndex = 8;
            this.LabRoiW.Text = "W:";
            // 
            // LabRoiY0
            // 
            this.LabRoiY0.AutoSize = true;
            this.LabRoiY0.Location = new System.Drawing.Point(4, 163);
            this.LabRoiY0.Name = "LabRoiY0";
            this.LabRoiY0.Size = new System.Drawing.Size(23, 12);
            this.LabRoiY0.TabIndex = 7;
            this.LabRoiY0.Text = "Y0:";
            // 
            // LabRoiX0
            // 
            this.LabRoiX0.AutoSize = true;
            this.LabRoiX0.Location = new System.Drawing.Point(4, 141);
            this.LabRoiX0.Name = "LabRoiX0";
            this.LabRoiX0.Size = new System.Drawing.Size(23, 12);
            this.LabRoiX0.TabIndex = 6;
            this.LabRoiX0.Text = "X0:";
            // 
            // LabImageRoi
            // 
            this.LabImageRoi.AutoSize = true;
            this.LabImageRoi.Location = new System.Drawing.Point(2, 122);
            this.LabImageRoi.Name = "LabImageRoi";
            this.LabImageRoi.Size = new System.Drawing.Size(53, 12);
            this.LabImageRoi.TabIndex = 5;
            this.LabImageRoi.Text = "图像ROI:";
            // 
            // ChbImageMirror
            // 
            this.ChbImageMirror.AutoSize = true;
            this.ChbImageMirror.Location = new System.Drawing.Point(92, 87);
            this.ChbImageMirror.Name = "ChbImageMirror";
            this.ChbImageMirror.Size = new System.Drawing.Size(72, 16);
            this.ChbImageMirror.TabIndex = 4;
            this.ChbImageMirror.Text = "图像镜像";
            this.ChbImageMirror.UseVisualStyleBackColor = true;
            this.ChbImageMirror.CheckedChanged += new System.EventHandler(this.ChbImageMirror_CheckedChanged);
            // 
            // ChbContrastEnhance
            // 
            this.ChbContrastEnhance.AutoSize = true;
            this.ChbContrastEnhance.Location = new System.Drawing.Point(4, 87);
            this.ChbContrastEnhance.Name = "ChbContrastEnhance";
            this.ChbContrastEnhance.Size = new System.Drawing.Size(72, 16);
            this.ChbContrastEnhance.TabIndex = 3;
            this.ChbContrastEnhance.Text = "灰度增强";
            this.ChbContrastEnhance.UseVisualStyleBackColor = true;
            this.ChbContrastEnhance.CheckedChanged += new System.EventHandler(this.ChbContrastEnhance_CheckedChanged);
            // 
            // LabImageProc
            // 
            this.LabImageProc.AutoSize = true;
            this.LabImageProc.Location = new System.Drawing.Point(3, 72);
            this.LabImageProc.Name = "LabImageProc";
            this.LabImageProc.Size = new System.Drawing.Size(59, 12);
            this.LabImageProc.TabIndex = 2;
            this.LabImageProc.Text = "图像处理:";
            // 
            // ChbTrigTypeByAuto
            // 
            this.ChbTrigTypeByAuto.AutoCheck = false;
            this.ChbTrigTypeByAuto.AutoSize = true;
            this.ChbTrigTypeByAuto.Checked = true;
            this.ChbTrigTypeByAuto.Location = new System.Drawing.Point(3, 31);
            this.ChbTrigTypeByAuto.Name = "ChbTrigTypeByAuto";
            this.ChbTrigTypeByAuto.Size = new System.Drawing.Size(71, 16);
            this.ChbTrigTypeByAuto.TabIndex = 1;
            this.ChbTrigTypeByAuto.Text = "自动触发";
            this.ChbTrigTypeByAuto.UseVisualStyleBackColor = true;
            this.ChbTrigTypeByAuto.CheckedChanged += new System.EventHandler(this.ChbTrigTypeByAuto_CheckedChanged);
            this.ChbTrigTypeByAuto.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ChbTrigTypeByAuto_MouseClick);
            // 
            // LabTrigType
            // 
            this.LabTrigType.AutoSize = true;
            this.LabTrigType.Location = new System.Drawing.Point(3, 2);
            this.LabTrigType.Name = "LabTrigType";
            this.LabTrigType.Size = new System.Drawing.Size(59, 12);
            this.LabTrigType.TabIndex = 0;
            this.LabTrigType.Text = "触发方式:";
            // 
            // LabTrigms
            // 
            this.LabTrigms.AutoSize = true;
            this.LabTrigms.Location = new System.Drawing.Point(3, 53);
            this.LabTrigms.Name = "LabTrigms";
            this.LabTrigms.Size = new System.Drawing.Size(59, 12);
            this.LabTrigms.TabIndex = 16;
            this.LabTrigms.Text = "触发间隔:";
            // 
            // LabToolSetting
            // 
            this.LabToolSetting.AutoSize = true;
            this.LabToolSetting.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabToolSetting.Location = new System.Drawing.Point(3, 3);
            this.LabToolSetting.Name = "LabToolSetting";
            this.LabToolSetting.Size = new System.Drawing.Size(75, 18);
            this.LabToolSetting.TabIndex = 3;
            this.LabToolSetting.Text = "功能设置:";
            // 
            // PanBrameBex
            // 
            this.PanBrameBex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PanBrameBex.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.PanBrameBex.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanBrameBex.BackgroundImage")));
            this.PanBrameBex.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PanBrameBex.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PanBrameBex.Location = new System.Drawing.Point(674, 26);
            this.PanBrameBex.Name = "PanBrameBex";
            this.PanBrameBex.Size = new System.Drawing.Size(117, 27);
            this.PanBrameBex.TabIndex = 7;
            this.PanBrameBex.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PanBrameBex_MouseClick);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.PanBrameBex);
            this.Controls.Add(this.PanMain);
            this.Controls.Add(this.MnsMain);
            this.Controls.Add(this.PanTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.MnsMain;
            this.Name = "FormMain";
            this.Text = "丰泽信DPM设备配置工具";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMain_KeyDown);
            this.PanTitle.ResumeLayout(false);
            this.PanTitle.PerformLayout();
            this.MnsMain.ResumeLayout(false);
            this.MnsMain.PerformLayout();
            this.PanMain.ResumeLayout(false);
            this.PanMessageOut.ResumeLayout(false);
            this.PanMessageOut.PerformLayout();
            this.PanAdjust.ResumeLayout(false);
            this.PanAdjust.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TrbExtraLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrbGlbGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrbExpTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrbWhileLight)).EndInit();
            this.PanTimeWave.ResumeLayout(false);
            this.PanTimeWave.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChartDecodeTime)).EndInit();
            this.PanImageShow.ResumeLayout(false);
            this.PanImageShow.PerformLayout();
            this.PanStateLeft.ResumeLayout(false);
            this.PanStateLeft.PerformLayout();
            this.PanModule.ResumeLayout(false);
            this.PanelLeftTool.ResumeLayout(false);
            this.PanelLeftTool.PerformLayout();
            this.PanToolSet.ResumeLayout(false);
            this.PanToolSet.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel PanTitle;
        private System.Windows.Forms.Label LabTitle;
        private System.Windows.Forms.Panel PanIcon;
        private System.Windows.Forms.Button BtnMinbox;
        private System.Windows.Forms.Button BtnClose;
        private System.Windows.Forms.Button BtnMaxbox;
        private System.Windows.Forms.MenuStrip MnsMain;
        private System.Windows.Forms.ToolStripMenuItem 文件ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 打开配置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 保存设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 生成配置码ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 工具ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 编码和码制选择ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 批量配置设备ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dPM高级设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 图像高级设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 命令配置工具ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 触发指令配置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 连接ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关于ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关于合杰DPM设备配置工具ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 设置ToolStripMenuItem;
        private System.Windows.Forms.Panel PanMain;
        private System.Windows.Forms.Panel PanMessageOut;
        private System.Windows.Forms.CheckBox ChbEnableModeCustom;
        private System.Windows.Forms.CheckBox ChbBarcodeHidOut;
        private System.Windows.Forms.Button BtnClearMessage;
        private System.Windows.Forms.Label LabShowMessage;
        private System.Windows.Forms.TextBox TxbShowMessage;
        private System.Windows.Forms.Panel PanAdjust;
        private System.Windows.Forms.Label LabExpUnit;
        private System.Windows.Forms.RadioButton RdbExpUnitRatio;
        private System.Windows.Forms.RadioButton RdbExpUintMs;
        private System.Windows.Forms.Label LabCurrentModeNum;
        private System.Windows.Forms.Button BtnSavePara3;
        private System.Windows.Forms.Label LabCurrentModeDisp;
        private System.Windows.Forms.Button BtnSavePara2;
        private System.Windows.Forms.Button BtnSavePara1;
        private System.Windows.Forms.Button BtnExtraLEDAdd;
        private System.Windows.Forms.Button BtnExtraLEDDec;
        private System.Windows.Forms.Button BtnGlbGainAdd;
        private System.Windows.Forms.Button BtnGlbGainDec;
        private System.Windows.Forms.Button BtnExpTimeAdd;
        private System.Windows.Forms.Button BtnExpTimeDec;
        private System.Windows.Forms.Button BtnWhileLightAdd;
        private System.Windows.Forms.Button BtnWhileLightDec;
        private System.Windows.Forms.TextBox TxbExtraLED;
        private System.Windows.Forms.TextBox TxbGlbGain;
        private System.Windows.Forms.TextBox TxbExpTime;
        private System.Windows.Forms.TextBox TxbWhiteLightPWM;
        private System.Windows.Forms.Label LabParaAdjust;
        private System.Windows.Forms.Label LabExtraLED;
        private System.Windows.Forms.Label LabGlbGain;
        private System.Windows.Forms.Label LabExpTime;
        private System.Windows.Forms.Label LabWhiteLightPWM;
        private System.Windows.Forms.TrackBar TrbExtraLED;
        private System.Windows.Forms.TrackBar TrbGlbGain;
        private System.Windows.Forms.TrackBar TrbExpTime;
        private System.Windows.Forms.TrackBar TrbWhileLight;
        private System.Windows.Forms.Panel PanTimeWave;
        private System.Windows.Forms.Label LabDecodeProportion;
        private System.Windows.Forms.Label LabDecodeSuccessRatio;
        private System.Windows.Forms.Label LabDecodeSuccessCount;
        private System.Windows.Forms.Label LabDecodeSuccessNum;
        private System.Windows.Forms.Label LabTrigCount;
        private System.Windows.Forms.Label LabTrigNum;
        private System.Windows.Forms.Label LabMaxDecodeTime;
        private System.Windows.Forms.Label LabMaxms;
        private System.Windows.Forms.Label LabMaxDecTime;
        private System.Windows.Forms.Label LabAveMs;
        private System.Windows.Forms.Label LabAveDecodeTime;
        private System.Windows.Forms.Label LabAveTime;
        private System.Windows.Forms.Label LabDecodeMs;
        private System.Windows.Forms.Label LabNowDecodeTime;
        private System.Windows.Forms.Label LabCurrentTime;
        private System.Windows.Forms.Label LabDecodeState;
        private System.Windows.Forms.DataVisualization.Charting.Chart ChartDecodeTime;
        private System.Windows.Forms.Panel PanImageShow;
        private System.Windows.Forms.ComboBox CobImageSizeSel;
        private System.Windows.Forms.Label LabImageSize;
        private System.Windows.Forms.CheckBox ChbCloseSaveCOMMode;
        private System.Windows.Forms.CheckBox ChbSameCodeDectect;
        private System.Windows.Forms.CheckBox ChbSaveImage;
        private System.Windows.Forms.Label LabFps;
        private System.Windows.Forms.Label LabImageRate;
        private System.Windows.Forms.Label LabImgRate;
        private ImagePanel PanImage;
        private System.Windows.Forms.Label LabBarcodeData;
        private System.Windows.Forms.Label LabBarcodeNei;
        private System.Windows.Forms.Label LabBarcodeType;
        private System.Windows.Forms.Label LabBarcodeLei;
        private System.Windows.Forms.Label LabBarcodeLen;
        private System.Windows.Forms.Label LabBarcodeChang;
        private System.Windows.Forms.Label LabCurrenImage;
        private System.Windows.Forms.Panel PanStateLeft;
        private System.Windows.Forms.Label LabInformation;
        private System.Windows.Forms.Label LabInformationName;
        private System.Windows.Forms.Label LabImageROIMode;
        private System.Windows.Forms.Label LabImgROI;
        private System.Windows.Forms.Label LabStateLeft;
        private System.Windows.Forms.Label LabWhiteLightState;
        private System.Windows.Forms.Label LabRedLightState;
        private System.Windows.Forms.Label LabWhiteLight;
        private System.Windows.Forms.Label LabRedLight;
        private System.Windows.Forms.Label LabModeState;
        private System.Windows.Forms.Label LabBaudrateState;
        private System.Windows.Forms.Label LabMode;
        private System.Windows.Forms.Label LabBaudrate;
        private System.Windows.Forms.Label LabDeviceState;
        private System.Windows.Forms.Label LabDevice;
        private System.Windows.Forms.Panel PanModule;
        private System.Windows.Forms.Panel PanWhiteLight;
        private System.Windows.Forms.Panel PanRedLight;
        private System.Windows.Forms.Panel PanelLeftTool;
        private System.Windows.Forms.Panel PanToolSet;
        private System.Windows.Forms.Button BtnGetRawImage;
        private System.Windows.Forms.Button BtnAutoModeInverse;
        private System.Windows.Forms.Button BtnTrigTypeByPC;
        private System.Windows.Forms.TextBox TxbSameCodeDelay;
        private System.Windows.Forms.TextBox TxbAutoModeInverse;
        private System.Windows.Forms.Label LabSameMs;
        private System.Windows.Forms.Button BtnOpenDebugMode;
        private System.Windows.Forms.Label LabInvertTips;
        private System.Windows.Forms.Button BtnRecoverROI;
        private System.Windows.Forms.Label LabTipsROI;
        private System.Windows.Forms.ComboBox CobBaudrateSet;
        private System.Windows.Forms.Label LabBaudrateSet;
        private System.Windows.Forms.Button BtnRestartDevice;
        private System.Windows.Forms.Button BtnRecoverUser;
        private System.Windows.Forms.Button BtnSaveToUser;
        private System.Windows.Forms.Button BtnRecoverFactory;
        private System.Windows.Forms.Button BtnSaveNow;
        private System.Windows.Forms.Button BtnImageRoiCancel;
        private System.Windows.Forms.CheckBox ChbImageInverse;
        private System.Windows.Forms.CheckBox ChbEqualizeHist;
        private System.Windows.Forms.TextBox TxbRoiH;
        private System.Windows.Forms.TextBox TxbRoiW;
        private System.Windows.Forms.TextBox TxbRoiY0;
        private System.Windows.Forms.TextBox TxbRoiX0;
        private System.Windows.Forms.RadioButton ChbTrigTypeByExit;
        private System.Windows.Forms.Label LabDeviceControl;
        private System.Windows.Forms.Button BtnImageRoiSet;
        private System.Windows.Forms.Label LabRoiH;
        private System.Windows.Forms.Label LabRoiW;
        private System.Windows.Forms.Label LabRoiY0;
        private System.Windows.Forms.Label LabRoiX0;
        private System.Windows.Forms.Label LabImageRoi;
        private System.Windows.Forms.CheckBox ChbImageMirror;
        private System.Windows.Forms.CheckBox ChbContrastEnhance;
        private System.Windows.Forms.Label LabImageProc;
        private System.Windows.Forms.RadioButton ChbTrigTypeByAuto;
        private System.Windows.Forms.Label LabTrigType;
        private System.Windows.Forms.Label LabTrigms;
        private System.Windows.Forms.Label LabToolSetting;
        private System.Windows.Forms.ToolTip TtpCursor;
        private System.Windows.Forms.Panel PanBrameBex;
    }
}
