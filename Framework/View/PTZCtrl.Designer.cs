namespace Framework.View
{
    partial class PTZCtrl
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

        private void InitializeComponent()
        {
            this.pnl = new System.Windows.Forms.Panel();
            this.lblViewPos = new System.Windows.Forms.Label();
            this.iInputSpeedY = new Common.IntInputCtrl();
            this.iInputViewPos = new Common.IntInputCtrl();
            this.iInputSpeedX = new Common.IntInputCtrl();
            this.btnClearViewPos = new DevComponents.DotNetBar.ButtonX();
            this.btnSetViewPos = new DevComponents.DotNetBar.ButtonX();
            this.btnMoveToViewPos = new DevComponents.DotNetBar.ButtonX();
            this.iInputMinute = new Common.IntInputCtrl();
            this.iInputHour = new Common.IntInputCtrl();
            this.btnLock = new DevComponents.DotNetBar.ButtonX();
            this.btnIRISOut = new DevComponents.DotNetBar.ButtonX();
            this.btnFocusOut = new DevComponents.DotNetBar.ButtonX();
            this.btnZoomOut = new DevComponents.DotNetBar.ButtonX();
            this.btnIRISIn = new DevComponents.DotNetBar.ButtonX();
            this.btnFocusIn = new DevComponents.DotNetBar.ButtonX();
            this.btnZoomIn = new DevComponents.DotNetBar.ButtonX();
            this.btnRightDown = new DevComponents.DotNetBar.ButtonX();
            this.btnLeftDown = new DevComponents.DotNetBar.ButtonX();
            this.btnLeftUp = new DevComponents.DotNetBar.ButtonX();
            this.btnRightUp = new DevComponents.DotNetBar.ButtonX();
            this.btnUp = new DevComponents.DotNetBar.ButtonX();
            this.btnLeft = new DevComponents.DotNetBar.ButtonX();
            this.btnDown = new DevComponents.DotNetBar.ButtonX();
            this.btnRight = new DevComponents.DotNetBar.ButtonX();
            this.btnAuto = new DevComponents.DotNetBar.ButtonX();
            this.lblMinute = new System.Windows.Forms.Label();
            this.lblHour = new System.Windows.Forms.Label();
            this.lblIRIS = new System.Windows.Forms.Label();
            this.lblFocus = new System.Windows.Forms.Label();
            this.lblLockTime = new System.Windows.Forms.Label();
            this.lblMsg = new System.Windows.Forms.Label();
            this.lblZoom = new System.Windows.Forms.Label();
            this.lblSpeedTX = new System.Windows.Forms.Label();
            this.lblSpeedTY = new System.Windows.Forms.Label();
            this.lblSpeedYY = new System.Windows.Forms.Label();
            this.pnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iInputSpeedY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iInputViewPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iInputSpeedX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iInputMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iInputHour)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl
            // 
            this.pnl.Controls.Add(this.lblViewPos);
            this.pnl.Controls.Add(this.iInputSpeedY);
            this.pnl.Controls.Add(this.iInputViewPos);
            this.pnl.Controls.Add(this.iInputSpeedX);
            this.pnl.Controls.Add(this.btnClearViewPos);
            this.pnl.Controls.Add(this.btnSetViewPos);
            this.pnl.Controls.Add(this.btnMoveToViewPos);
            this.pnl.Controls.Add(this.iInputMinute);
            this.pnl.Controls.Add(this.iInputHour);
            this.pnl.Controls.Add(this.btnLock);
            this.pnl.Controls.Add(this.btnIRISOut);
            this.pnl.Controls.Add(this.btnFocusOut);
            this.pnl.Controls.Add(this.btnZoomOut);
            this.pnl.Controls.Add(this.btnIRISIn);
            this.pnl.Controls.Add(this.btnFocusIn);
            this.pnl.Controls.Add(this.btnZoomIn);
            this.pnl.Controls.Add(this.btnRightDown);
            this.pnl.Controls.Add(this.btnLeftDown);
            this.pnl.Controls.Add(this.btnLeftUp);
            this.pnl.Controls.Add(this.btnRightUp);
            this.pnl.Controls.Add(this.btnUp);
            this.pnl.Controls.Add(this.btnLeft);
            this.pnl.Controls.Add(this.btnDown);
            this.pnl.Controls.Add(this.btnRight);
            this.pnl.Controls.Add(this.btnAuto);
            this.pnl.Controls.Add(this.lblMinute);
            this.pnl.Controls.Add(this.lblHour);
            this.pnl.Controls.Add(this.lblIRIS);
            this.pnl.Controls.Add(this.lblFocus);
            this.pnl.Controls.Add(this.lblLockTime);
            this.pnl.Controls.Add(this.lblMsg);
            this.pnl.Controls.Add(this.lblZoom);
            this.pnl.Controls.Add(this.lblSpeedTX);
            this.pnl.Controls.Add(this.lblSpeedTY);
            this.pnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl.Location = new System.Drawing.Point(0, 0);
            this.pnl.Name = "pnl";
            this.pnl.Size = new System.Drawing.Size(259, 222);
            this.pnl.TabIndex = 0;
            // 
            // lblViewPos
            // 
            this.lblViewPos.AutoSize = true;
            this.lblViewPos.ForeColor = System.Drawing.Color.White;
            this.lblViewPos.Location = new System.Drawing.Point(11, 29);
            this.lblViewPos.Name = "lblViewPos";
            this.lblViewPos.Size = new System.Drawing.Size(43, 15);
            this.lblViewPos.TabIndex = 13;
            this.lblViewPos.Text = "预置位";
            // 
            // iInputSpeedY
            // 
            this.iInputSpeedY.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iInputSpeedY.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iInputSpeedY.Location = new System.Drawing.Point(155, 55);
            this.iInputSpeedY.MaxValue = 8;
            this.iInputSpeedY.MinValue = 1;
            this.iInputSpeedY.Name = "iInputSpeedY";
            this.iInputSpeedY.ShowUpDown = true;
            this.iInputSpeedY.Size = new System.Drawing.Size(43, 21);
            this.iInputSpeedY.TabIndex = 10;
            this.iInputSpeedY.Value = 4;
            // 
            // iInputViewPos
            // 
            this.iInputViewPos.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iInputViewPos.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iInputViewPos.Location = new System.Drawing.Point(60, 26);
            this.iInputViewPos.MaxValue = 512;
            this.iInputViewPos.MinValue = 1;
            this.iInputViewPos.Name = "iInputViewPos";
            this.iInputViewPos.ShowUpDown = true;
            this.iInputViewPos.Size = new System.Drawing.Size(43, 21);
            this.iInputViewPos.TabIndex = 11;
            this.iInputViewPos.Value = 128;
            // 
            // iInputSpeedX
            // 
            this.iInputSpeedX.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iInputSpeedX.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iInputSpeedX.Location = new System.Drawing.Point(60, 55);
            this.iInputSpeedX.MaxValue = 8;
            this.iInputSpeedX.MinValue = 1;
            this.iInputSpeedX.Name = "iInputSpeedX";
            this.iInputSpeedX.ShowUpDown = true;
            this.iInputSpeedX.Size = new System.Drawing.Size(43, 21);
            this.iInputSpeedX.TabIndex = 12;
            this.iInputSpeedX.Value = 4;
            // 
            // btnClearViewPos
            // 
            this.btnClearViewPos.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClearViewPos.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnClearViewPos.FocusCuesEnabled = false;
            this.btnClearViewPos.Location = new System.Drawing.Point(202, 24);
            this.btnClearViewPos.Name = "btnClearViewPos";
            this.btnClearViewPos.Size = new System.Drawing.Size(48, 25);
            this.btnClearViewPos.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClearViewPos.TabIndex = 8;
            this.btnClearViewPos.Text = "清除";
            this.btnClearViewPos.Click += new System.EventHandler(this.btnClearViewPos_Click);
            // 
            // btnSetViewPos
            // 
            this.btnSetViewPos.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSetViewPos.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnSetViewPos.FocusCuesEnabled = false;
            this.btnSetViewPos.Location = new System.Drawing.Point(154, 24);
            this.btnSetViewPos.Name = "btnSetViewPos";
            this.btnSetViewPos.Size = new System.Drawing.Size(48, 25);
            this.btnSetViewPos.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSetViewPos.TabIndex = 7;
            this.btnSetViewPos.Text = "设置";
            this.btnSetViewPos.Click += new System.EventHandler(this.btnSetViewPos_Click);
            // 
            // btnMoveToViewPos
            // 
            this.btnMoveToViewPos.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnMoveToViewPos.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnMoveToViewPos.FocusCuesEnabled = false;
            this.btnMoveToViewPos.Location = new System.Drawing.Point(106, 24);
            this.btnMoveToViewPos.Name = "btnMoveToViewPos";
            this.btnMoveToViewPos.Size = new System.Drawing.Size(48, 25);
            this.btnMoveToViewPos.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnMoveToViewPos.TabIndex = 9;
            this.btnMoveToViewPos.Text = "移动";
            this.btnMoveToViewPos.Click += new System.EventHandler(this.btnMoveToViewPos_Click);
            // 
            // iInputMinute
            // 
            this.iInputMinute.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iInputMinute.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iInputMinute.Location = new System.Drawing.Point(190, 194);
            this.iInputMinute.MaxValue = 59;
            this.iInputMinute.MinValue = 0;
            this.iInputMinute.Name = "iInputMinute";
            this.iInputMinute.ShowUpDown = true;
            this.iInputMinute.Size = new System.Drawing.Size(44, 21);
            this.iInputMinute.TabIndex = 4;
            this.iInputMinute.Value = 1;
            // 
            // iInputHour
            // 
            this.iInputHour.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iInputHour.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iInputHour.Location = new System.Drawing.Point(118, 194);
            this.iInputHour.MinValue = 0;
            this.iInputHour.Name = "iInputHour";
            this.iInputHour.ShowUpDown = true;
            this.iInputHour.Size = new System.Drawing.Size(50, 21);
            this.iInputHour.TabIndex = 4;
            // 
            // btnLock
            // 
            this.btnLock.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLock.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.btnLock.FocusCuesEnabled = false;
            this.btnLock.Image = global::Framework.Properties.Resources.UnLock;
            this.btnLock.ImageFixedSize = new System.Drawing.Size(30, 30);
            this.btnLock.Location = new System.Drawing.Point(14, 189);
            this.btnLock.Name = "btnLock";
            this.btnLock.Size = new System.Drawing.Size(30, 30);
            this.btnLock.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnLock.TabIndex = 3;
            this.btnLock.Click += new System.EventHandler(this.btnLock_Click);
            // 
            // btnIRISOut
            // 
            this.btnIRISOut.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnIRISOut.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnIRISOut.FocusCuesEnabled = false;
            this.btnIRISOut.Font = new System.Drawing.Font("Arial", 15F);
            this.btnIRISOut.ForeColor = System.Drawing.Color.White;
            this.btnIRISOut.Location = new System.Drawing.Point(93, 160);
            this.btnIRISOut.Name = "btnIRISOut";
            this.btnIRISOut.Shape = new DevComponents.DotNetBar.EllipticalShapeDescriptor();
            this.btnIRISOut.Size = new System.Drawing.Size(30, 30);
            this.btnIRISOut.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnIRISOut.TabIndex = 0;
            this.btnIRISOut.Text = "-";
            this.btnIRISOut.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnIRISOut_MouseDown);
            this.btnIRISOut.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnIRISOut.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnIRISOut.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // btnFocusOut
            // 
            this.btnFocusOut.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFocusOut.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnFocusOut.FocusCuesEnabled = false;
            this.btnFocusOut.Font = new System.Drawing.Font("Arial", 15F);
            this.btnFocusOut.ForeColor = System.Drawing.Color.White;
            this.btnFocusOut.Location = new System.Drawing.Point(93, 121);
            this.btnFocusOut.Name = "btnFocusOut";
            this.btnFocusOut.Shape = new DevComponents.DotNetBar.EllipticalShapeDescriptor();
            this.btnFocusOut.Size = new System.Drawing.Size(30, 30);
            this.btnFocusOut.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnFocusOut.TabIndex = 0;
            this.btnFocusOut.Text = "-";
            this.btnFocusOut.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnFocusOut_MouseDown);
            this.btnFocusOut.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnFocusOut.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnFocusOut.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnZoomOut.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnZoomOut.FocusCuesEnabled = false;
            this.btnZoomOut.Font = new System.Drawing.Font("Arial", 15F);
            this.btnZoomOut.ForeColor = System.Drawing.Color.White;
            this.btnZoomOut.Location = new System.Drawing.Point(93, 83);
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Shape = new DevComponents.DotNetBar.EllipticalShapeDescriptor();
            this.btnZoomOut.Size = new System.Drawing.Size(30, 30);
            this.btnZoomOut.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnZoomOut.TabIndex = 0;
            this.btnZoomOut.Text = "-";
            this.btnZoomOut.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZoomOut_MouseDown);
            this.btnZoomOut.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnZoomOut.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnZoomOut.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // btnIRISIn
            // 
            this.btnIRISIn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnIRISIn.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnIRISIn.FocusCuesEnabled = false;
            this.btnIRISIn.Font = new System.Drawing.Font("Arial", 14F);
            this.btnIRISIn.ForeColor = System.Drawing.Color.White;
            this.btnIRISIn.Location = new System.Drawing.Point(62, 160);
            this.btnIRISIn.Name = "btnIRISIn";
            this.btnIRISIn.Shape = new DevComponents.DotNetBar.EllipticalShapeDescriptor();
            this.btnIRISIn.Size = new System.Drawing.Size(30, 30);
            this.btnIRISIn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnIRISIn.TabIndex = 0;
            this.btnIRISIn.Text = "+";
            this.btnIRISIn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnIRISIn_MouseDown);
            this.btnIRISIn.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnIRISIn.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnIRISIn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // btnFocusIn
            // 
            this.btnFocusIn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFocusIn.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnFocusIn.FocusCuesEnabled = false;
            this.btnFocusIn.Font = new System.Drawing.Font("Arial", 14F);
            this.btnFocusIn.ForeColor = System.Drawing.Color.White;
            this.btnFocusIn.Location = new System.Drawing.Point(62, 121);
            this.btnFocusIn.Name = "btnFocusIn";
            this.btnFocusIn.Shape = new DevComponents.DotNetBar.EllipticalShapeDescriptor();
            this.btnFocusIn.Size = new System.Drawing.Size(30, 30);
            this.btnFocusIn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnFocusIn.TabIndex = 0;
            this.btnFocusIn.Text = "+";
            this.btnFocusIn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnFocusIn_MouseDown);
            this.btnFocusIn.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnFocusIn.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnFocusIn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnZoomIn.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnZoomIn.FocusCuesEnabled = false;
            this.btnZoomIn.Font = new System.Drawing.Font("Arial", 14F);
            this.btnZoomIn.ForeColor = System.Drawing.Color.White;
            this.btnZoomIn.Location = new System.Drawing.Point(62, 83);
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Shape = new DevComponents.DotNetBar.EllipticalShapeDescriptor();
            this.btnZoomIn.Size = new System.Drawing.Size(30, 30);
            this.btnZoomIn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnZoomIn.TabIndex = 0;
            this.btnZoomIn.Text = "+";
            this.btnZoomIn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZoomIn_MouseDown);
            this.btnZoomIn.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnZoomIn.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnZoomIn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // btnRightDown
            // 
            this.btnRightDown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRightDown.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnRightDown.FocusCuesEnabled = false;
            this.btnRightDown.Location = new System.Drawing.Point(205, 155);
            this.btnRightDown.Name = "btnRightDown";
            this.btnRightDown.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2, 2, 2, 25);
            this.btnRightDown.Size = new System.Drawing.Size(35, 35);
            this.btnRightDown.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnRightDown.TabIndex = 0;
            this.btnRightDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnRightDown_MouseDown);
            this.btnRightDown.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnRightDown.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnRightDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // btnLeftDown
            // 
            this.btnLeftDown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLeftDown.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnLeftDown.FocusCuesEnabled = false;
            this.btnLeftDown.Location = new System.Drawing.Point(133, 155);
            this.btnLeftDown.Name = "btnLeftDown";
            this.btnLeftDown.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2, 2, 25, 2);
            this.btnLeftDown.Size = new System.Drawing.Size(35, 35);
            this.btnLeftDown.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnLeftDown.TabIndex = 0;
            this.btnLeftDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLeftDown_MouseDown);
            this.btnLeftDown.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnLeftDown.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnLeftDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // btnLeftUp
            // 
            this.btnLeftUp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLeftUp.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnLeftUp.FocusCuesEnabled = false;
            this.btnLeftUp.Location = new System.Drawing.Point(133, 83);
            this.btnLeftUp.Name = "btnLeftUp";
            this.btnLeftUp.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(25, 2, 2, 2);
            this.btnLeftUp.Size = new System.Drawing.Size(35, 35);
            this.btnLeftUp.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnLeftUp.TabIndex = 0;
            this.btnLeftUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLeftUp_MouseDown);
            this.btnLeftUp.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnLeftUp.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnLeftUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // btnRightUp
            // 
            this.btnRightUp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRightUp.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnRightUp.FocusCuesEnabled = false;
            this.btnRightUp.Font = new System.Drawing.Font("Arial", 9F);
            this.btnRightUp.Location = new System.Drawing.Point(205, 83);
            this.btnRightUp.Name = "btnRightUp";
            this.btnRightUp.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2, 25, 2, 2);
            this.btnRightUp.Size = new System.Drawing.Size(35, 35);
            this.btnRightUp.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnRightUp.TabIndex = 0;
            this.btnRightUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnRightUp_MouseDown);
            this.btnRightUp.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnRightUp.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnRightUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // btnUp
            // 
            this.btnUp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUp.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnUp.FocusCuesEnabled = false;
            this.btnUp.Location = new System.Drawing.Point(169, 83);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(35, 35);
            this.btnUp.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnUp.TabIndex = 0;
            this.btnUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnUp_MouseDown);
            this.btnUp.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnUp.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // btnLeft
            // 
            this.btnLeft.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLeft.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnLeft.FocusCuesEnabled = false;
            this.btnLeft.Location = new System.Drawing.Point(133, 119);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(35, 35);
            this.btnLeft.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnLeft.TabIndex = 0;
            this.btnLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLeft_MouseDown);
            this.btnLeft.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnLeft.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // btnDown
            // 
            this.btnDown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDown.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnDown.FocusCuesEnabled = false;
            this.btnDown.Location = new System.Drawing.Point(169, 155);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(35, 35);
            this.btnDown.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDown.TabIndex = 0;
            this.btnDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnDown_MouseDown);
            this.btnDown.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnDown.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // btnRight
            // 
            this.btnRight.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRight.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnRight.FocusCuesEnabled = false;
            this.btnRight.Location = new System.Drawing.Point(205, 119);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(35, 35);
            this.btnRight.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnRight.TabIndex = 0;
            this.btnRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnRight_MouseDown);
            this.btnRight.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnRight.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // btnAuto
            // 
            this.btnAuto.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAuto.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnAuto.Enabled = false;
            this.btnAuto.FocusCuesEnabled = false;
            this.btnAuto.Location = new System.Drawing.Point(169, 119);
            this.btnAuto.Name = "btnAuto";
            this.btnAuto.Size = new System.Drawing.Size(35, 35);
            this.btnAuto.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnAuto.TabIndex = 0;
            this.btnAuto.Click += new System.EventHandler(this.btnAuto_Click);
            this.btnAuto.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnAuto.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // lblMinute
            // 
            this.lblMinute.AutoSize = true;
            this.lblMinute.ForeColor = System.Drawing.Color.White;
            this.lblMinute.Location = new System.Drawing.Point(237, 197);
            this.lblMinute.Name = "lblMinute";
            this.lblMinute.Size = new System.Drawing.Size(19, 15);
            this.lblMinute.TabIndex = 2;
            this.lblMinute.Text = "分";
            // 
            // lblHour
            // 
            this.lblHour.AutoSize = true;
            this.lblHour.ForeColor = System.Drawing.Color.White;
            this.lblHour.Location = new System.Drawing.Point(170, 197);
            this.lblHour.Name = "lblHour";
            this.lblHour.Size = new System.Drawing.Size(19, 15);
            this.lblHour.TabIndex = 2;
            this.lblHour.Text = "时";
            // 
            // lblIRIS
            // 
            this.lblIRIS.AutoSize = true;
            this.lblIRIS.ForeColor = System.Drawing.Color.White;
            this.lblIRIS.Location = new System.Drawing.Point(11, 168);
            this.lblIRIS.Name = "lblIRIS";
            this.lblIRIS.Size = new System.Drawing.Size(31, 15);
            this.lblIRIS.TabIndex = 2;
            this.lblIRIS.Text = "光圈";
            // 
            // lblFocus
            // 
            this.lblFocus.AutoSize = true;
            this.lblFocus.ForeColor = System.Drawing.Color.White;
            this.lblFocus.Location = new System.Drawing.Point(11, 129);
            this.lblFocus.Name = "lblFocus";
            this.lblFocus.Size = new System.Drawing.Size(31, 15);
            this.lblFocus.TabIndex = 2;
            this.lblFocus.Text = "聚焦";
            // 
            // lblLockTime
            // 
            this.lblLockTime.AutoSize = true;
            this.lblLockTime.ForeColor = System.Drawing.Color.White;
            this.lblLockTime.Location = new System.Drawing.Point(52, 197);
            this.lblLockTime.Name = "lblLockTime";
            this.lblLockTime.Size = new System.Drawing.Size(55, 15);
            this.lblLockTime.TabIndex = 2;
            this.lblLockTime.Text = "锁定时间";
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Font = new System.Drawing.Font("Arial", 9F);
            this.lblMsg.ForeColor = System.Drawing.Color.Red;
            this.lblMsg.Location = new System.Drawing.Point(5, 5);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(88, 15);
            this.lblMsg.TabIndex = 2;
            this.lblMsg.Text = "正在操控云台...";
            // 
            // lblZoom
            // 
            this.lblZoom.AutoSize = true;
            this.lblZoom.ForeColor = System.Drawing.Color.White;
            this.lblZoom.Location = new System.Drawing.Point(11, 91);
            this.lblZoom.Name = "lblZoom";
            this.lblZoom.Size = new System.Drawing.Size(31, 15);
            this.lblZoom.TabIndex = 2;
            this.lblZoom.Text = "缩放";
            // 
            // lblSpeedTX
            // 
            this.lblSpeedTX.AutoSize = true;
            this.lblSpeedTX.ForeColor = System.Drawing.Color.White;
            this.lblSpeedTX.Location = new System.Drawing.Point(11, 58);
            this.lblSpeedTX.Name = "lblSpeedTX";
            this.lblSpeedTX.Size = new System.Drawing.Size(38, 15);
            this.lblSpeedTX.TabIndex = 5;
            this.lblSpeedTX.Text = "速度X";
            // 
            // lblSpeedTY
            // 
            this.lblSpeedTY.AutoSize = true;
            this.lblSpeedTY.ForeColor = System.Drawing.Color.White;
            this.lblSpeedTY.Location = new System.Drawing.Point(105, 58);
            this.lblSpeedTY.Name = "lblSpeedTY";
            this.lblSpeedTY.Size = new System.Drawing.Size(38, 15);
            this.lblSpeedTY.TabIndex = 5;
            this.lblSpeedTY.Text = "速度Y";
            // 
            // lblSpeedYY
            // 
            this.lblSpeedYY.AutoSize = true;
            this.lblSpeedYY.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSpeedYY.ForeColor = System.Drawing.Color.White;
            this.lblSpeedYY.Location = new System.Drawing.Point(11, 32);
            this.lblSpeedYY.Name = "lblSpeedYY";
            this.lblSpeedYY.Size = new System.Drawing.Size(31, 15);
            this.lblSpeedYY.TabIndex = 5;
            this.lblSpeedYY.Text = "缩放";
            // 
            // PTZCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(259, 222);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.Controls.Add(this.pnl);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "PTZCtrl";
            this.Size = new System.Drawing.Size(259, 222);
            this.Load += new System.EventHandler(this.PTZCtrl_Load);
            this.pnl.ResumeLayout(false);
            this.pnl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iInputSpeedY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iInputViewPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iInputSpeedX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iInputMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iInputHour)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnl;
        private DevComponents.DotNetBar.ButtonX btnAuto;
        private DevComponents.DotNetBar.ButtonX btnRightDown;
        private DevComponents.DotNetBar.ButtonX btnLeftDown;
        private DevComponents.DotNetBar.ButtonX btnLeftUp;
        private DevComponents.DotNetBar.ButtonX btnRightUp;
        private DevComponents.DotNetBar.ButtonX btnUp;
        private DevComponents.DotNetBar.ButtonX btnLeft;
        private DevComponents.DotNetBar.ButtonX btnDown;
        private DevComponents.DotNetBar.ButtonX btnRight;
        private System.Windows.Forms.Label lblIRIS;
        private System.Windows.Forms.Label lblFocus;
        private System.Windows.Forms.Label lblZoom;
        private DevComponents.DotNetBar.ButtonX btnIRISOut;
        private DevComponents.DotNetBar.ButtonX btnFocusOut;
        private DevComponents.DotNetBar.ButtonX btnZoomOut;
        private DevComponents.DotNetBar.ButtonX btnIRISIn;
        private DevComponents.DotNetBar.ButtonX btnFocusIn;
        private DevComponents.DotNetBar.ButtonX btnZoomIn;
        private DevComponents.DotNetBar.ButtonX btnLock;
        private System.Windows.Forms.Label lblLockTime;
        private Common.IntInputCtrl iInputMinute;
        private Common.IntInputCtrl iInputHour;
        private System.Windows.Forms.Label lblMinute;
        private System.Windows.Forms.Label lblHour;
        private System.Windows.Forms.Label lblSpeedTY;
        private System.Windows.Forms.Label lblSpeedTX;
        private System.Windows.Forms.Label lblSpeedYY;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Label lblViewPos;
        private Common.IntInputCtrl iInputSpeedY;
        private Common.IntInputCtrl iInputViewPos;
        private Common.IntInputCtrl iInputSpeedX;
        private DevComponents.DotNetBar.ButtonX btnClearViewPos;
        private DevComponents.DotNetBar.ButtonX btnSetViewPos;
        private DevComponents.DotNetBar.ButtonX btnMoveToViewPos;
    }
}
