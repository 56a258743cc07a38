namespace Ralnetec.ZALBEVIO
{
	partial class PageScreenCapture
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
			this.sldZoom = new System.Windows.Forms.TrackBar();
			this.lblZoom = new System.Windows.Forms.Label();
			this.chkActive = new System.Windows.Forms.CheckBox();
			this.btnZoom100 = new System.Windows.Forms.Button();
			this.chkInvert = new System.Windows.Forms.CheckBox();
			this.chkFollowMousePointer = new System.Windows.Forms.CheckBox();
			this.txtUIAInfo = new System.Windows.Forms.TextBox();
			this.chkFollowFocus = new System.Windows.Forms.CheckBox();
			this.txtPositionInfo = new System.Windows.Forms.TextBox();
			this.chkSpeakKey = new System.Windows.Forms.CheckBox();
			this.chkSpeakElement = new System.Windows.Forms.CheckBox();
			this.chkShowBrailleline = new System.Windows.Forms.CheckBox();
			this.chkShowElementInBrailleline = new System.Windows.Forms.CheckBox();
			this.chkShowMousepointer = new System.Windows.Forms.CheckBox();
			this.cboMode = new System.Windows.Forms.ComboBox();
			this.btnZoom050 = new System.Windows.Forms.Button();
			this.btnZoom030 = new System.Windows.Forms.Button();
			this.chkSpeakingFinger = new System.Windows.Forms.CheckBox();
			this.chkFingersZoom = new System.Windows.Forms.CheckBox();
			this.chkControlWithKeys = new System.Windows.Forms.CheckBox();
			this.btnZoom010 = new System.Windows.Forms.Button();
			this.btnZoom005 = new System.Windows.Forms.Button();
			this.chkGestureKeyMakesPinsDown = new System.Windows.Forms.CheckBox();
			this.chkFollowMousePointerWithCtrlKey = new System.Windows.Forms.CheckBox();
			this.chkFingersMove = new System.Windows.Forms.CheckBox();
			this.chkFingerMovesMousepointer = new System.Windows.Forms.CheckBox();
			this.btnZoomFullScreen = new System.Windows.Forms.Button();
			this.chkFingerOnEdgeScrollsTheView = new System.Windows.Forms.CheckBox();
			this.chkFingerCanClick = new System.Windows.Forms.CheckBox();
			this.tc = new System.Windows.Forms.TabControl();
			this.pageUIAInfo = new System.Windows.Forms.TabPage();
			this.pageBrailletextInfo = new System.Windows.Forms.TabPage();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.filterControl4 = new Ralnetec.ZALBEVIO.FilterControl();
			this.filterControl3 = new Ralnetec.ZALBEVIO.FilterControl();
			this.filterControl2 = new Ralnetec.ZALBEVIO.FilterControl();
			this.filterControl1 = new Ralnetec.ZALBEVIO.FilterControl();
			this.lblOcrText = new System.Windows.Forms.Label();
			this.chkOcrScanActive = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.sldZoom)).BeginInit();
			this.tc.SuspendLayout();
			this.pageUIAInfo.SuspendLayout();
			this.pageBrailletextInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// sldZoom
			// 
			this.sldZoom.AutoSize = false;
			this.sldZoom.LargeChange = 100;
			this.sldZoom.Location = new System.Drawing.Point(106, 27);
			this.sldZoom.Maximum = 500;
			this.sldZoom.Minimum = 1;
			this.sldZoom.Name = "sldZoom";
			this.sldZoom.Size = new System.Drawing.Size(243, 21);
			this.sldZoom.TabIndex = 3;
			this.sldZoom.TickFrequency = 100;
			this.sldZoom.TickStyle = System.Windows.Forms.TickStyle.None;
			this.sldZoom.Value = 100;
			this.sldZoom.Scroll += new System.EventHandler(this.sldZoom_Scroll);
			// 
			// lblZoom
			// 
			this.lblZoom.Location = new System.Drawing.Point(0, 27);
			this.lblZoom.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.lblZoom.Name = "lblZoom";
			this.lblZoom.Size = new System.Drawing.Size(100, 21);
			this.lblZoom.TabIndex = 2;
			this.lblZoom.Text = "Zoom:";
			this.lblZoom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkActive
			// 
			this.chkActive.Location = new System.Drawing.Point(0, 0);
			this.chkActive.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
			this.chkActive.Name = "chkActive";
			this.chkActive.Size = new System.Drawing.Size(80, 17);
			this.chkActive.TabIndex = 0;
			this.chkActive.Text = "Active";
			this.chkActive.UseVisualStyleBackColor = true;
			this.chkActive.CheckedChanged += new System.EventHandler(this.chkActive_CheckedChanged);
			// 
			// btnZoom100
			// 
			this.btnZoom100.Location = new System.Drawing.Point(355, 27);
			this.btnZoom100.Name = "btnZoom100";
			this.btnZoom100.Size = new System.Drawing.Size(75, 23);
			this.btnZoom100.TabIndex = 4;
			this.btnZoom100.Text = "100%";
			this.btnZoom100.UseVisualStyleBackColor = true;
			this.btnZoom100.Click += new System.EventHandler(this.btnZoom_Click);
			// 
			// chkInvert
			// 
			this.chkInvert.Location = new System.Drawing.Point(3, 116);
			this.chkInvert.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.chkInvert.Name = "chkInvert";
			this.chkInvert.Size = new System.Drawing.Size(150, 17);
			this.chkInvert.TabIndex = 23;
			this.chkInvert.Text = "Invert";
			this.chkInvert.UseVisualStyleBackColor = true;
			this.chkInvert.CheckedChanged += new System.EventHandler(this.chkInvert_CheckedChanged);
			// 
			// chkFollowMousePointer
			// 
			this.chkFollowMousePointer.Location = new System.Drawing.Point(3, 58);
			this.chkFollowMousePointer.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.chkFollowMousePointer.Name = "chkFollowMousePointer";
			this.chkFollowMousePointer.Size = new System.Drawing.Size(150, 17);
			this.chkFollowMousePointer.TabIndex = 20;
			this.chkFollowMousePointer.Text = "Follow mousepointer";
			this.chkFollowMousePointer.UseVisualStyleBackColor = true;
			this.chkFollowMousePointer.CheckedChanged += new System.EventHandler(this.chkFollowMousePointer_CheckedChanged);
			// 
			// txtUIAInfo
			// 
			this.txtUIAInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtUIAInfo.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtUIAInfo.Location = new System.Drawing.Point(3, 3);
			this.txtUIAInfo.Multiline = true;
			this.txtUIAInfo.Name = "txtUIAInfo";
			this.txtUIAInfo.ReadOnly = true;
			this.txtUIAInfo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtUIAInfo.Size = new System.Drawing.Size(294, 308);
			this.txtUIAInfo.TabIndex = 100;
			this.txtUIAInfo.TabStop = false;
			this.txtUIAInfo.WordWrap = false;
			// 
			// chkFollowFocus
			// 
			this.chkFollowFocus.Location = new System.Drawing.Point(3, 92);
			this.chkFollowFocus.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.chkFollowFocus.Name = "chkFollowFocus";
			this.chkFollowFocus.Size = new System.Drawing.Size(150, 17);
			this.chkFollowFocus.TabIndex = 22;
			this.chkFollowFocus.Text = "Follow focus";
			this.chkFollowFocus.UseVisualStyleBackColor = true;
			this.chkFollowFocus.CheckedChanged += new System.EventHandler(this.chkFollowFocus_CheckedChanged);
			// 
			// txtPositionInfo
			// 
			this.txtPositionInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.txtPositionInfo.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtPositionInfo.Location = new System.Drawing.Point(355, 231);
			this.txtPositionInfo.Multiline = true;
			this.txtPositionInfo.Name = "txtPositionInfo";
			this.txtPositionInfo.ReadOnly = true;
			this.txtPositionInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtPositionInfo.Size = new System.Drawing.Size(481, 108);
			this.txtPositionInfo.TabIndex = 74;
			this.txtPositionInfo.TabStop = false;
			this.txtPositionInfo.WordWrap = false;
			// 
			// chkSpeakKey
			// 
			this.chkSpeakKey.Location = new System.Drawing.Point(159, 58);
			this.chkSpeakKey.Name = "chkSpeakKey";
			this.chkSpeakKey.Size = new System.Drawing.Size(170, 17);
			this.chkSpeakKey.TabIndex = 50;
			this.chkSpeakKey.Text = "Speak keys";
			this.chkSpeakKey.UseVisualStyleBackColor = true;
			this.chkSpeakKey.CheckedChanged += new System.EventHandler(this.chkSpeakKey_CheckedChanged);
			// 
			// chkSpeakElement
			// 
			this.chkSpeakElement.Location = new System.Drawing.Point(159, 75);
			this.chkSpeakElement.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.chkSpeakElement.Name = "chkSpeakElement";
			this.chkSpeakElement.Size = new System.Drawing.Size(170, 17);
			this.chkSpeakElement.TabIndex = 51;
			this.chkSpeakElement.Text = "Speak elements";
			this.chkSpeakElement.UseVisualStyleBackColor = true;
			this.chkSpeakElement.CheckedChanged += new System.EventHandler(this.chkSpeakElement_CheckedChanged);
			// 
			// chkShowBrailleline
			// 
			this.chkShowBrailleline.Location = new System.Drawing.Point(159, 116);
			this.chkShowBrailleline.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.chkShowBrailleline.Name = "chkShowBrailleline";
			this.chkShowBrailleline.Size = new System.Drawing.Size(170, 17);
			this.chkShowBrailleline.TabIndex = 53;
			this.chkShowBrailleline.Text = "Show brailleline";
			this.chkShowBrailleline.UseVisualStyleBackColor = true;
			this.chkShowBrailleline.CheckedChanged += new System.EventHandler(this.chkShowBrailleline_CheckedChanged);
			// 
			// chkShowElementInBrailleline
			// 
			this.chkShowElementInBrailleline.Location = new System.Drawing.Point(159, 133);
			this.chkShowElementInBrailleline.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.chkShowElementInBrailleline.Name = "chkShowElementInBrailleline";
			this.chkShowElementInBrailleline.Size = new System.Drawing.Size(170, 17);
			this.chkShowElementInBrailleline.TabIndex = 54;
			this.chkShowElementInBrailleline.Text = "Show element in brailleline";
			this.chkShowElementInBrailleline.UseVisualStyleBackColor = true;
			this.chkShowElementInBrailleline.CheckedChanged += new System.EventHandler(this.chkShowElementInBrailleline_CheckedChanged);
			// 
			// chkShowMousepointer
			// 
			this.chkShowMousepointer.Location = new System.Drawing.Point(3, 133);
			this.chkShowMousepointer.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.chkShowMousepointer.Name = "chkShowMousepointer";
			this.chkShowMousepointer.Size = new System.Drawing.Size(150, 17);
			this.chkShowMousepointer.TabIndex = 24;
			this.chkShowMousepointer.Text = "Show mousepointer";
			this.chkShowMousepointer.UseVisualStyleBackColor = true;
			this.chkShowMousepointer.CheckedChanged += new System.EventHandler(this.chkShowMousepointer_CheckedChanged);
			// 
			// cboMode
			// 
			this.cboMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboMode.FormattingEnabled = true;
			this.cboMode.Location = new System.Drawing.Point(106, 0);
			this.cboMode.Name = "cboMode";
			this.cboMode.Size = new System.Drawing.Size(324, 21);
			this.cboMode.TabIndex = 1;
			this.cboMode.SelectedIndexChanged += new System.EventHandler(this.cboMode_SelectedIndexChanged);
			// 
			// btnZoom050
			// 
			this.btnZoom050.Location = new System.Drawing.Point(355, 56);
			this.btnZoom050.Name = "btnZoom050";
			this.btnZoom050.Size = new System.Drawing.Size(75, 23);
			this.btnZoom050.TabIndex = 5;
			this.btnZoom050.Text = "50%";
			this.btnZoom050.UseVisualStyleBackColor = true;
			this.btnZoom050.Click += new System.EventHandler(this.btnZoom_Click);
			// 
			// btnZoom030
			// 
			this.btnZoom030.Location = new System.Drawing.Point(355, 85);
			this.btnZoom030.Name = "btnZoom030";
			this.btnZoom030.Size = new System.Drawing.Size(75, 23);
			this.btnZoom030.TabIndex = 6;
			this.btnZoom030.Text = "30%";
			this.btnZoom030.UseVisualStyleBackColor = true;
			this.btnZoom030.Click += new System.EventHandler(this.btnZoom_Click);
			// 
			// chkSpeakingFinger
			// 
			this.chkSpeakingFinger.Location = new System.Drawing.Point(159, 92);
			this.chkSpeakingFinger.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.chkSpeakingFinger.Name = "chkSpeakingFinger";
			this.chkSpeakingFinger.Size = new System.Drawing.Size(170, 17);
			this.chkSpeakingFinger.TabIndex = 52;
			this.chkSpeakingFinger.Text = "Speaking finger";
			this.chkSpeakingFinger.UseVisualStyleBackColor = true;
			this.chkSpeakingFinger.CheckedChanged += new System.EventHandler(this.chkSpeakingFinger_CheckedChanged);
			// 
			// chkFingersZoom
			// 
			this.chkFingersZoom.Location = new System.Drawing.Point(3, 174);
			this.chkFingersZoom.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.chkFingersZoom.Name = "chkFingersZoom";
			this.chkFingersZoom.Size = new System.Drawing.Size(150, 17);
			this.chkFingersZoom.TabIndex = 26;
			this.chkFingersZoom.Text = "Zoom with 2 fingers";
			this.chkFingersZoom.UseVisualStyleBackColor = true;
			this.chkFingersZoom.CheckedChanged += new System.EventHandler(this.chkFingersZoom_CheckedChanged);
			// 
			// chkControlWithKeys
			// 
			this.chkControlWithKeys.Location = new System.Drawing.Point(3, 157);
			this.chkControlWithKeys.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.chkControlWithKeys.Name = "chkControlWithKeys";
			this.chkControlWithKeys.Size = new System.Drawing.Size(150, 17);
			this.chkControlWithKeys.TabIndex = 25;
			this.chkControlWithKeys.Text = "Control with keys";
			this.chkControlWithKeys.UseVisualStyleBackColor = true;
			this.chkControlWithKeys.CheckedChanged += new System.EventHandler(this.chkControlWithKeys_CheckedChanged);
			// 
			// btnZoom010
			// 
			this.btnZoom010.Location = new System.Drawing.Point(355, 114);
			this.btnZoom010.Name = "btnZoom010";
			this.btnZoom010.Size = new System.Drawing.Size(75, 23);
			this.btnZoom010.TabIndex = 7;
			this.btnZoom010.Text = "10%";
			this.btnZoom010.UseVisualStyleBackColor = true;
			this.btnZoom010.Click += new System.EventHandler(this.btnZoom_Click);
			// 
			// btnZoom005
			// 
			this.btnZoom005.Location = new System.Drawing.Point(355, 143);
			this.btnZoom005.Name = "btnZoom005";
			this.btnZoom005.Size = new System.Drawing.Size(75, 23);
			this.btnZoom005.TabIndex = 8;
			this.btnZoom005.Text = "5%";
			this.btnZoom005.UseVisualStyleBackColor = true;
			this.btnZoom005.Click += new System.EventHandler(this.btnZoom_Click);
			// 
			// chkGestureKeyMakesPinsDown
			// 
			this.chkGestureKeyMakesPinsDown.Location = new System.Drawing.Point(159, 174);
			this.chkGestureKeyMakesPinsDown.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.chkGestureKeyMakesPinsDown.Name = "chkGestureKeyMakesPinsDown";
			this.chkGestureKeyMakesPinsDown.Size = new System.Drawing.Size(170, 17);
			this.chkGestureKeyMakesPinsDown.TabIndex = 55;
			this.chkGestureKeyMakesPinsDown.Text = "Gesture key makes pins down";
			this.chkGestureKeyMakesPinsDown.UseVisualStyleBackColor = true;
			this.chkGestureKeyMakesPinsDown.CheckedChanged += new System.EventHandler(this.chkGestureKeyMakesPinsDown_CheckedChanged);
			// 
			// chkFollowMousePointerWithCtrlKey
			// 
			this.chkFollowMousePointerWithCtrlKey.Location = new System.Drawing.Point(3, 75);
			this.chkFollowMousePointerWithCtrlKey.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.chkFollowMousePointerWithCtrlKey.Name = "chkFollowMousePointerWithCtrlKey";
			this.chkFollowMousePointerWithCtrlKey.Size = new System.Drawing.Size(150, 17);
			this.chkFollowMousePointerWithCtrlKey.TabIndex = 21;
			this.chkFollowMousePointerWithCtrlKey.Text = "Follow mousepointer (Ctrl)";
			this.chkFollowMousePointerWithCtrlKey.UseVisualStyleBackColor = true;
			this.chkFollowMousePointerWithCtrlKey.CheckedChanged += new System.EventHandler(this.chkFollowMousePointerWithCtrlKey_CheckedChanged);
			// 
			// chkFingersMove
			// 
			this.chkFingersMove.Location = new System.Drawing.Point(3, 191);
			this.chkFingersMove.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.chkFingersMove.Name = "chkFingersMove";
			this.chkFingersMove.Size = new System.Drawing.Size(150, 17);
			this.chkFingersMove.TabIndex = 27;
			this.chkFingersMove.Text = "Move with 2 fingers";
			this.chkFingersMove.UseVisualStyleBackColor = true;
			this.chkFingersMove.CheckedChanged += new System.EventHandler(this.chkFingersMove_CheckedChanged);
			// 
			// chkFingerMovesMousepointer
			// 
			this.chkFingerMovesMousepointer.Location = new System.Drawing.Point(3, 208);
			this.chkFingerMovesMousepointer.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.chkFingerMovesMousepointer.Name = "chkFingerMovesMousepointer";
			this.chkFingerMovesMousepointer.Size = new System.Drawing.Size(150, 17);
			this.chkFingerMovesMousepointer.TabIndex = 28;
			this.chkFingerMovesMousepointer.Text = "1 finger moves the mouse";
			this.chkFingerMovesMousepointer.UseVisualStyleBackColor = true;
			this.chkFingerMovesMousepointer.CheckedChanged += new System.EventHandler(this.chkFingerMovesMousepointer_CheckedChanged);
			// 
			// btnZoomFullScreen
			// 
			this.btnZoomFullScreen.Location = new System.Drawing.Point(355, 172);
			this.btnZoomFullScreen.Name = "btnZoomFullScreen";
			this.btnZoomFullScreen.Size = new System.Drawing.Size(75, 53);
			this.btnZoomFullScreen.TabIndex = 9;
			this.btnZoomFullScreen.Text = "Full\r\nscreen";
			this.btnZoomFullScreen.UseVisualStyleBackColor = true;
			this.btnZoomFullScreen.Click += new System.EventHandler(this.btnZoom_Click);
			// 
			// chkFingerOnEdgeScrollsTheView
			// 
			this.chkFingerOnEdgeScrollsTheView.Location = new System.Drawing.Point(3, 225);
			this.chkFingerOnEdgeScrollsTheView.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.chkFingerOnEdgeScrollsTheView.Name = "chkFingerOnEdgeScrollsTheView";
			this.chkFingerOnEdgeScrollsTheView.Size = new System.Drawing.Size(150, 17);
			this.chkFingerOnEdgeScrollsTheView.TabIndex = 29;
			this.chkFingerOnEdgeScrollsTheView.Text = "Finger on edge scrolls";
			this.chkFingerOnEdgeScrollsTheView.UseVisualStyleBackColor = true;
			this.chkFingerOnEdgeScrollsTheView.CheckedChanged += new System.EventHandler(this.chkFingerOnEdgeScrollsTheView_CheckedChanged);
			// 
			// chkFingerCanClick
			// 
			this.chkFingerCanClick.Location = new System.Drawing.Point(3, 242);
			this.chkFingerCanClick.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.chkFingerCanClick.Name = "chkFingerCanClick";
			this.chkFingerCanClick.Size = new System.Drawing.Size(150, 17);
			this.chkFingerCanClick.TabIndex = 30;
			this.chkFingerCanClick.Text = "Finger can click";
			this.chkFingerCanClick.UseVisualStyleBackColor = true;
			this.chkFingerCanClick.CheckedChanged += new System.EventHandler(this.chkFingerCanClick_CheckedChanged);
			// 
			// tc
			// 
			this.tc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tc.Controls.Add(this.pageUIAInfo);
			this.tc.Controls.Add(this.pageBrailletextInfo);
			this.tc.Location = new System.Drawing.Point(842, 0);
			this.tc.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.tc.Name = "tc";
			this.tc.SelectedIndex = 0;
			this.tc.Size = new System.Drawing.Size(308, 340);
			this.tc.TabIndex = 100;
			// 
			// pageUIAInfo
			// 
			this.pageUIAInfo.BackColor = System.Drawing.Color.Transparent;
			this.pageUIAInfo.Controls.Add(this.txtUIAInfo);
			this.pageUIAInfo.Location = new System.Drawing.Point(4, 22);
			this.pageUIAInfo.Name = "pageUIAInfo";
			this.pageUIAInfo.Padding = new System.Windows.Forms.Padding(3);
			this.pageUIAInfo.Size = new System.Drawing.Size(300, 314);
			this.pageUIAInfo.TabIndex = 0;
			this.pageUIAInfo.Text = "UIA information";
			// 
			// pageBrailletextInfo
			// 
			this.pageBrailletextInfo.BackColor = System.Drawing.Color.Transparent;
			this.pageBrailletextInfo.Controls.Add(this.pictureBox1);
			this.pageBrailletextInfo.Location = new System.Drawing.Point(4, 22);
			this.pageBrailletextInfo.Name = "pageBrailletextInfo";
			this.pageBrailletextInfo.Padding = new System.Windows.Forms.Padding(3);
			this.pageBrailletextInfo.Size = new System.Drawing.Size(300, 314);
			this.pageBrailletextInfo.TabIndex = 1;
			this.pageBrailletextInfo.Text = "Braille text information";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox1.Location = new System.Drawing.Point(3, 3);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(294, 308);
			this.pictureBox1.TabIndex = 1;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
			// 
			// filterControl4
			// 
			this.filterControl4.AccessibleName = "Filter Blue 80-120";
			this.filterControl4.ColorType = Ralnetec.ZALBEVIO.ColorType.Blue;
			this.filterControl4.Location = new System.Drawing.Point(437, 174);
			this.filterControl4.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.filterControl4.MaximumSize = new System.Drawing.Size(400, 45);
			this.filterControl4.MinimumSize = new System.Drawing.Size(400, 45);
			this.filterControl4.Name = "filterControl4";
			this.filterControl4.Size = new System.Drawing.Size(400, 45);
			this.filterControl4.TabIndex = 73;
			// 
			// filterControl3
			// 
			this.filterControl3.AccessibleName = "Filter Green 80-120";
			this.filterControl3.ColorType = Ralnetec.ZALBEVIO.ColorType.Green;
			this.filterControl3.Location = new System.Drawing.Point(436, 116);
			this.filterControl3.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.filterControl3.MaximumSize = new System.Drawing.Size(400, 45);
			this.filterControl3.MinimumSize = new System.Drawing.Size(400, 45);
			this.filterControl3.Name = "filterControl3";
			this.filterControl3.Size = new System.Drawing.Size(400, 45);
			this.filterControl3.TabIndex = 72;
			// 
			// filterControl2
			// 
			this.filterControl2.AccessibleName = "Filter Red 80-120";
			this.filterControl2.ColorType = Ralnetec.ZALBEVIO.ColorType.Red;
			this.filterControl2.Location = new System.Drawing.Point(436, 58);
			this.filterControl2.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.filterControl2.MaximumSize = new System.Drawing.Size(400, 45);
			this.filterControl2.MinimumSize = new System.Drawing.Size(400, 45);
			this.filterControl2.Name = "filterControl2";
			this.filterControl2.Size = new System.Drawing.Size(400, 45);
			this.filterControl2.TabIndex = 71;
			// 
			// filterControl1
			// 
			this.filterControl1.AccessibleName = "Filter Gray 80-120";
			this.filterControl1.ColorType = Ralnetec.ZALBEVIO.ColorType.Gray;
			this.filterControl1.Location = new System.Drawing.Point(436, 0);
			this.filterControl1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.filterControl1.MaximumSize = new System.Drawing.Size(400, 45);
			this.filterControl1.MinimumSize = new System.Drawing.Size(400, 45);
			this.filterControl1.Name = "filterControl1";
			this.filterControl1.Size = new System.Drawing.Size(400, 45);
			this.filterControl1.TabIndex = 70;
			// 
			// lblOcrText
			// 
			this.lblOcrText.Location = new System.Drawing.Point(0, 292);
			this.lblOcrText.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.lblOcrText.Name = "lblOcrText";
			this.lblOcrText.Size = new System.Drawing.Size(349, 21);
			this.lblOcrText.TabIndex = 32;
			this.lblOcrText.Text = "OCR Text";
			this.lblOcrText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkOcrScanActive
			// 
			this.chkOcrScanActive.Location = new System.Drawing.Point(3, 272);
			this.chkOcrScanActive.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.chkOcrScanActive.Name = "chkOcrScanActive";
			this.chkOcrScanActive.Size = new System.Drawing.Size(150, 17);
			this.chkOcrScanActive.TabIndex = 31;
			this.chkOcrScanActive.Text = "Ocr scan";
			this.chkOcrScanActive.UseVisualStyleBackColor = true;
			this.chkOcrScanActive.CheckedChanged += new System.EventHandler(this.chkOcrScanActive_CheckedChanged);
			// 
			// PageScreenCapture
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.chkOcrScanActive);
			this.Controls.Add(this.lblOcrText);
			this.Controls.Add(this.tc);
			this.Controls.Add(this.chkGestureKeyMakesPinsDown);
			this.Controls.Add(this.chkControlWithKeys);
			this.Controls.Add(this.chkFingerCanClick);
			this.Controls.Add(this.chkFingerOnEdgeScrollsTheView);
			this.Controls.Add(this.chkFingerMovesMousepointer);
			this.Controls.Add(this.chkFingersMove);
			this.Controls.Add(this.chkFingersZoom);
			this.Controls.Add(this.chkSpeakingFinger);
			this.Controls.Add(this.cboMode);
			this.Controls.Add(this.filterControl4);
			this.Controls.Add(this.filterControl3);
			this.Controls.Add(this.filterControl2);
			this.Controls.Add(this.filterControl1);
			this.Controls.Add(this.chkShowMousepointer);
			this.Controls.Add(this.chkShowElementInBrailleline);
			this.Controls.Add(this.chkShowBrailleline);
			this.Controls.Add(this.chkSpeakElement);
			this.Controls.Add(this.txtPositionInfo);
			this.Controls.Add(this.chkSpeakKey);
			this.Controls.Add(this.chkFollowFocus);
			this.Controls.Add(this.chkFollowMousePointerWithCtrlKey);
			this.Controls.Add(this.chkFollowMousePointer);
			this.Controls.Add(this.chkInvert);
			this.Controls.Add(this.btnZoomFullScreen);
			this.Controls.Add(this.btnZoom005);
			this.Controls.Add(this.btnZoom010);
			this.Controls.Add(this.btnZoom030);
			this.Controls.Add(this.btnZoom050);
			this.Controls.Add(this.btnZoom100);
			this.Controls.Add(this.sldZoom);
			this.Controls.Add(this.lblZoom);
			this.Controls.Add(this.chkActive);
			this.DoubleBuffered = true;
			this.Name = "PageScreenCapture";
			this.Size = new System.Drawing.Size(1150, 340);
			this.Load += new System.EventHandler(this.ScreenCapturePage_Load);
			((System.ComponentModel.ISupportInitialize)(this.sldZoom)).EndInit();
			this.tc.ResumeLayout(false);
			this.pageUIAInfo.ResumeLayout(false);
			this.pageUIAInfo.PerformLayout();
			this.pageBrailletextInfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.TrackBar sldZoom;
		private System.Windows.Forms.Label lblZoom;
		private System.Windows.Forms.CheckBox chkActive;
		private System.Windows.Forms.Button btnZoom100;
		private System.Windows.Forms.CheckBox chkInvert;
		private System.Windows.Forms.CheckBox chkFollowMousePointer;
		private System.Windows.Forms.TextBox txtUIAInfo;
		private System.Windows.Forms.CheckBox chkFollowFocus;
		private System.Windows.Forms.TextBox txtPositionInfo;
		private System.Windows.Forms.CheckBox chkSpeakKey;
		private System.Windows.Forms.CheckBox chkSpeakElement;
		private System.Windows.Forms.CheckBox chkShowBrailleline;
		private System.Windows.Forms.CheckBox chkShowElementInBrailleline;
		private System.Windows.Forms.CheckBox chkShowMousepointer;
		private FilterControl filterControl1;
		private FilterControl filterControl2;
		private FilterControl filterControl3;
		private FilterControl filterControl4;
		private System.Windows.Forms.ComboBox cboMode;
		private System.Windows.Forms.Button btnZoom050;
		private System.Windows.Forms.Button btnZoom030;
		private System.Windows.Forms.CheckBox chkSpeakingFinger;
		private System.Windows.Forms.CheckBox chkFingersZoom;
		private System.Windows.Forms.CheckBox chkControlWithKeys;
		private System.Windows.Forms.Button btnZoom010;
		private System.Windows.Forms.Button btnZoom005;
		private System.Windows.Forms.CheckBox chkGestureKeyMakesPinsDown;
		private System.Windows.Forms.CheckBox chkFollowMousePointerWithCtrlKey;
		private System.Windows.Forms.CheckBox chkFingersMove;
		private System.Windows.Forms.CheckBox chkFingerMovesMousepointer;
		private System.Windows.Forms.Button btnZoomFullScreen;
		private System.Windows.Forms.CheckBox chkFingerOnEdgeScrollsTheView;
		private System.Windows.Forms.CheckBox chkFingerCanClick;
		private System.Windows.Forms.TabControl tc;
		private System.Windows.Forms.TabPage pageUIAInfo;
		private System.Windows.Forms.TabPage pageBrailletextInfo;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label lblOcrText;
		private System.Windows.Forms.CheckBox chkOcrScanActive;
	}
}
