/*
 * Lets the operator tell the robot which attached optical drive is its top recorder and which is
 * its bottom, through a user control that takes everything robot-related from the main form.
 * SetMainForm must run first, because it stores the Form1 reference that UpdateStrings, UpdateUI
 * and every handler read for the robot object, the handles, the drive count and the mode flags.
 * UpdateUI then picks one of three views: a finished view with a reset button, a simple two-button
 * view, or a per-drive list of combo boxes. Each choice view ends in SetRoboticDrive calls. When
 * the main form's fOnlySetupDrives flag is set, the main form is closed after saving.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using DevComponents.DotNetBar;

namespace CalibratePublisher
{
	/// <summary>
	/// Summary description for RecorderSelection.
	/// </summary>
	public class RecorderSelection : System.Windows.Forms.UserControl
	{
		private DevComponents.DotNetBar.PanelEx panelEx1;
		/// <summary>
		/// Source of the robot object, robot and drive handles, drive counts, flags and localized
		/// strings. It is null until SetMainForm runs, so every member that uses it fails before
		/// then.
		/// </summary>
		private Form1 mainForm;
		private DevComponents.DotNetBar.SuperTooltip superTooltip1;
		private System.Windows.Forms.Label labelBotRecorderValue;
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.Label labelMsg;
		private DevComponents.DotNetBar.ButtonX buttonXTopRecorderOpen;
		private DevComponents.DotNetBar.ButtonX buttonXBotRecorderOpen;
		private DevComponents.DotNetBar.PanelEx panelExSimpleChoice;
		private DevComponents.DotNetBar.PanelEx panelExComplexChoice;
		private System.Windows.Forms.ComboBox comboBoxDrive1;
		private System.Windows.Forms.Label labelDrive1;
		private DevComponents.DotNetBar.ButtonX buttonXOpenClose1;
		private DevComponents.DotNetBar.ButtonX buttonXOpenClose2;
		private System.Windows.Forms.ComboBox comboBoxDrive2;
		private DevComponents.DotNetBar.ButtonX buttonXOpenClose3;
		private System.Windows.Forms.ComboBox comboBoxDrive3;
		private DevComponents.DotNetBar.ButtonX buttonXOpenClose4;
		private System.Windows.Forms.ComboBox comboBoxDrive4;
		private System.Windows.Forms.ComboBox comboBoxDrive5;
		private System.Windows.Forms.Label labelDrive2;
		private System.Windows.Forms.Label labelDrive3;
		private System.Windows.Forms.Label labelDrive4;
		private DevComponents.DotNetBar.ButtonX buttonXOpenClose5;
		private System.Windows.Forms.Label labelDrive5;
		private DevComponents.DotNetBar.ButtonX buttonXSetDrives;
		private DevComponents.DotNetBar.ButtonX buttonXResetDriveLocations;
		private System.Windows.Forms.Label labelComplexMsg;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Builds the controls only; nothing here touches the robot, which is reached only after
		/// SetMainForm.
		/// </summary>
		public RecorderSelection()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

	
		/// <summary>
		/// Stores the main form and fills in the localized text at once, so it has to be called
		/// before UpdateUI or any click handler.
		/// </summary>
		public void SetMainForm(Form1 myForm)
		{
			mainForm = myForm;
			UpdateStrings();
		}


		/// <summary>
		/// Replaces the designer placeholder text with strings looked up by key on the main form.
		/// Each tooltip reuses its button's new caption as its title, so a caption must be set
		/// before the tooltip line that reads it.
		/// </summary>
		public void UpdateStrings()
		{
			buttonXBotRecorderOpen.Text = mainForm.GetString("fRecSelBottomOpen");
			this.superTooltip1.SetSuperTooltip(this.buttonXBotRecorderOpen, new DevComponents.DotNetBar.SuperTooltipInfo(buttonXBotRecorderOpen.Text, "", mainForm.GetString("fRecSelBottomOpenTT"),null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));

			buttonXTopRecorderOpen.Text = mainForm.GetString("fRecSelTopOpen");
			this.superTooltip1.SetSuperTooltip(this.buttonXTopRecorderOpen, new DevComponents.DotNetBar.SuperTooltipInfo(buttonXTopRecorderOpen.Text, "", mainForm.GetString("fRecSelTopOpenTT"),null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
			
			labelMsg.Text = mainForm.GetString("fRecSelSimpleMsg");

			labelComplexMsg.Text = mainForm.GetString("fRecSelComplexMsg");

			labelTitle.Text = mainForm.GetString("fRecSelTitle");

			// All five open/close buttons share one caption.
			buttonXOpenClose1.Text = buttonXOpenClose2.Text = buttonXOpenClose3.Text = buttonXOpenClose4.Text = buttonXOpenClose5.Text =  mainForm.GetString("fRecSelOpenClose");

			this.superTooltip1.SetSuperTooltip(this.comboBoxDrive1, new DevComponents.DotNetBar.SuperTooltipInfo(mainForm.GetString("fRecSelDriveCombo"), "", mainForm.GetString("fRecSelDriveComboTT"),null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));

			buttonXResetDriveLocations.Text = mainForm.GetString("fCommonResetDrives");

			this.superTooltip1.SetSuperTooltip(this.buttonXResetDriveLocations, new DevComponents.DotNetBar.SuperTooltipInfo(buttonXResetDriveLocations.Text, "", mainForm.GetString("fCommonResetDrivesTT"),null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));


		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose, not from a finalizer; the
			// base call runs in both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
			this.labelTitle = new System.Windows.Forms.Label();
			this.panelExComplexChoice = new DevComponents.DotNetBar.PanelEx();
			this.buttonXSetDrives = new DevComponents.DotNetBar.ButtonX();
			this.buttonXOpenClose5 = new DevComponents.DotNetBar.ButtonX();
			this.labelDrive5 = new System.Windows.Forms.Label();
			this.comboBoxDrive5 = new System.Windows.Forms.ComboBox();
			this.buttonXOpenClose4 = new DevComponents.DotNetBar.ButtonX();
			this.labelDrive4 = new System.Windows.Forms.Label();
			this.comboBoxDrive4 = new System.Windows.Forms.ComboBox();
			this.buttonXOpenClose3 = new DevComponents.DotNetBar.ButtonX();
			this.labelDrive3 = new System.Windows.Forms.Label();
			this.comboBoxDrive3 = new System.Windows.Forms.ComboBox();
			this.buttonXOpenClose2 = new DevComponents.DotNetBar.ButtonX();
			this.labelDrive2 = new System.Windows.Forms.Label();
			this.comboBoxDrive2 = new System.Windows.Forms.ComboBox();
			this.buttonXOpenClose1 = new DevComponents.DotNetBar.ButtonX();
			this.labelDrive1 = new System.Windows.Forms.Label();
			this.comboBoxDrive1 = new System.Windows.Forms.ComboBox();
			this.labelComplexMsg = new System.Windows.Forms.Label();
			this.buttonXResetDriveLocations = new DevComponents.DotNetBar.ButtonX();
			this.panelExSimpleChoice = new DevComponents.DotNetBar.PanelEx();
			this.buttonXBotRecorderOpen = new DevComponents.DotNetBar.ButtonX();
			this.buttonXTopRecorderOpen = new DevComponents.DotNetBar.ButtonX();
			this.labelMsg = new System.Windows.Forms.Label();
			this.labelBotRecorderValue = new System.Windows.Forms.Label();
			this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
			this.panelEx1.SuspendLayout();
			this.panelExComplexChoice.SuspendLayout();
			this.panelExSimpleChoice.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelEx1
			// 
			this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelEx1.Controls.Add(this.labelTitle);
			this.panelEx1.Controls.Add(this.panelExSimpleChoice);
			this.panelEx1.Controls.Add(this.panelExComplexChoice);
			this.panelEx1.Controls.Add(this.buttonXResetDriveLocations);
			this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelEx1.Location = new System.Drawing.Point(0, 0);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Size = new System.Drawing.Size(608, 416);
			this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx1.Style.BackColor1.Alpha = ((System.Byte)(0));
			this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.Transparent;
			this.panelEx1.Style.BackColor2.Alpha = ((System.Byte)(0));
			this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.Transparent;
			this.panelEx1.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Center;
			this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelEx1.Style.GradientAngle = 90;
			this.panelEx1.TabIndex = 19;
			// 
			// labelTitle
			// 
			this.labelTitle.BackColor = System.Drawing.Color.Transparent;
			this.labelTitle.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelTitle.Location = new System.Drawing.Point(16, 8);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(568, 56);
			this.labelTitle.TabIndex = 59;
			this.labelTitle.Text = "Select Drive Positions";
			// 
			// panelExComplexChoice
			// 
			this.panelExComplexChoice.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelExComplexChoice.Controls.Add(this.buttonXSetDrives);
			this.panelExComplexChoice.Controls.Add(this.buttonXOpenClose5);
			this.panelExComplexChoice.Controls.Add(this.labelDrive5);
			this.panelExComplexChoice.Controls.Add(this.comboBoxDrive5);
			this.panelExComplexChoice.Controls.Add(this.buttonXOpenClose4);
			this.panelExComplexChoice.Controls.Add(this.labelDrive4);
			this.panelExComplexChoice.Controls.Add(this.comboBoxDrive4);
			this.panelExComplexChoice.Controls.Add(this.buttonXOpenClose3);
			this.panelExComplexChoice.Controls.Add(this.labelDrive3);
			this.panelExComplexChoice.Controls.Add(this.comboBoxDrive3);
			this.panelExComplexChoice.Controls.Add(this.buttonXOpenClose2);
			this.panelExComplexChoice.Controls.Add(this.labelDrive2);
			this.panelExComplexChoice.Controls.Add(this.comboBoxDrive2);
			this.panelExComplexChoice.Controls.Add(this.buttonXOpenClose1);
			this.panelExComplexChoice.Controls.Add(this.labelDrive1);
			this.panelExComplexChoice.Controls.Add(this.comboBoxDrive1);
			this.panelExComplexChoice.Controls.Add(this.labelComplexMsg);
			this.panelExComplexChoice.Location = new System.Drawing.Point(8, 64);
			this.panelExComplexChoice.Name = "panelExComplexChoice";
			this.panelExComplexChoice.Size = new System.Drawing.Size(608, 368);
			this.panelExComplexChoice.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelExComplexChoice.Style.BackColor1.Color = System.Drawing.Color.White;
			this.panelExComplexChoice.Style.BackColor2.Color = System.Drawing.Color.White;
			this.panelExComplexChoice.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelExComplexChoice.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelExComplexChoice.Style.GradientAngle = 90;
			this.panelExComplexChoice.TabIndex = 67;
			// 
			// buttonXSetDrives
			// 
			this.buttonXSetDrives.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			// 
			// 
			// 
			this.buttonXSetDrives.ColorScheme.DockSiteBackColorGradientAngle = 0;
			this.buttonXSetDrives.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonXSetDrives.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonXSetDrives.Location = new System.Drawing.Point(224, 304);
			this.buttonXSetDrives.Name = "buttonXSetDrives";
			this.buttonXSetDrives.Size = new System.Drawing.Size(144, 48);
			this.buttonXSetDrives.TabIndex = 76;
			this.buttonXSetDrives.Text = "Set";
			this.buttonXSetDrives.Click += new System.EventHandler(this.buttonXSetDrives_Click);
			// 
			// buttonXOpenClose5
			// 
			this.buttonXOpenClose5.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			// 
			// 
			// 
			this.buttonXOpenClose5.ColorScheme.DockSiteBackColorGradientAngle = 0;
			this.buttonXOpenClose5.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonXOpenClose5.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonXOpenClose5.Location = new System.Drawing.Point(448, 240);
			this.buttonXOpenClose5.Name = "buttonXOpenClose5";
			this.buttonXOpenClose5.Size = new System.Drawing.Size(144, 24);
			this.buttonXOpenClose5.TabIndex = 75;
			this.buttonXOpenClose5.Text = "Open/Close";
			this.buttonXOpenClose5.Click += new System.EventHandler(this.buttonXOpenClose5_Click);
			// 
			// labelDrive5
			// 
			this.labelDrive5.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelDrive5.Location = new System.Drawing.Point(8, 244);
			this.labelDrive5.Name = "labelDrive5";
			this.labelDrive5.Size = new System.Drawing.Size(232, 16);
			this.labelDrive5.TabIndex = 74;
			this.labelDrive5.Text = "Drive 1";
			// 
			// comboBoxDrive5
			// 
			this.comboBoxDrive5.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBoxDrive5.Location = new System.Drawing.Point(248, 240);
			this.comboBoxDrive5.Name = "comboBoxDrive5";
			this.comboBoxDrive5.Size = new System.Drawing.Size(192, 24);
			this.comboBoxDrive5.TabIndex = 73;
			this.comboBoxDrive5.Text = "comboBox1";
			this.comboBoxDrive5.SelectedIndexChanged += new System.EventHandler(this.comboBoxDrive5_SelectedIndexChanged);
			// 
			// buttonXOpenClose4
			// 
			this.buttonXOpenClose4.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			// 
			// 
			// 
			this.buttonXOpenClose4.ColorScheme.DockSiteBackColorGradientAngle = 0;
			this.buttonXOpenClose4.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonXOpenClose4.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonXOpenClose4.Location = new System.Drawing.Point(448, 204);
			this.buttonXOpenClose4.Name = "buttonXOpenClose4";
			this.buttonXOpenClose4.Size = new System.Drawing.Size(144, 24);
			this.buttonXOpenClose4.TabIndex = 72;
			this.buttonXOpenClose4.Text = "Open/Close";
			this.buttonXOpenClose4.Click += new System.EventHandler(this.buttonXOpenClose4_Click);
			// 
			// labelDrive4
			// 
			this.labelDrive4.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelDrive4.Location = new System.Drawing.Point(8, 208);
			this.labelDrive4.Name = "labelDrive4";
			this.labelDrive4.Size = new System.Drawing.Size(232, 16);
			this.labelDrive4.TabIndex = 71;
			this.labelDrive4.Text = "Drive 1";
			// 
			// comboBoxDrive4
			// 
			this.comboBoxDrive4.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBoxDrive4.Location = new System.Drawing.Point(248, 204);
			this.comboBoxDrive4.Name = "comboBoxDrive4";
			this.comboBoxDrive4.Size = new System.Drawing.Size(192, 24);
			this.comboBoxDrive4.TabIndex = 70;
			this.comboBoxDrive4.Text = "comboBox1";
			this.comboBoxDrive4.SelectedIndexChanged += new System.EventHandler(this.comboBoxDrive4_SelectedIndexChanged);
			// 
			// buttonXOpenClose3
			// 
			this.buttonXOpenClose3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			// 
			// 
			// 
			this.buttonXOpenClose3.ColorScheme.DockSiteBackColorGradientAngle = 0;
			this.buttonXOpenClose3.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonXOpenClose3.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonXOpenClose3.Location = new System.Drawing.Point(448, 168);
			this.buttonXOpenClose3.Name = "buttonXOpenClose3";
			this.buttonXOpenClose3.Size = new System.Drawing.Size(144, 24);
			this.buttonXOpenClose3.TabIndex = 69;
			this.buttonXOpenClose3.Text = "Open/Close";
			this.buttonXOpenClose3.Click += new System.EventHandler(this.buttonXOpenClose3_Click);
			// 
			// labelDrive3
			// 
			this.labelDrive3.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelDrive3.Location = new System.Drawing.Point(8, 172);
			this.labelDrive3.Name = "labelDrive3";
			this.labelDrive3.Size = new System.Drawing.Size(232, 16);
			this.labelDrive3.TabIndex = 68;
			this.labelDrive3.Text = "Drive 1";
			// 
			// comboBoxDrive3
			// 
			this.comboBoxDrive3.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBoxDrive3.Location = new System.Drawing.Point(248, 168);
			this.comboBoxDrive3.Name = "comboBoxDrive3";
			this.comboBoxDrive3.Size = new System.Drawing.Size(192, 24);
			this.comboBoxDrive3.TabIndex = 67;
			this.comboBoxDrive3.Text = "comboBox1";
			this.comboBoxDrive3.SelectedIndexChanged += new System.EventHandler(this.comboBoxDrive3_SelectedIndexChanged);
			// 
			// buttonXOpenClose2
			// 
			this.buttonXOpenClose2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			// 
			// 
			// 
			this.buttonXOpenClose2.ColorScheme.DockSiteBackColorGradientAngle = 0;
			this.buttonXOpenClose2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonXOpenClose2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonXOpenClose2.Location = new System.Drawing.Point(448, 132);
			this.buttonXOpenClose2.Name = "buttonXOpenClose2";
			this.buttonXOpenClose2.Size = new System.Drawing.Size(144, 24);
			this.buttonXOpenClose2.TabIndex = 66;
			this.buttonXOpenClose2.Text = "Open/Close";
			this.buttonXOpenClose2.Click += new System.EventHandler(this.buttonXOpenClose2_Click);
			// 
			// labelDrive2
			// 
			this.labelDrive2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelDrive2.Location = new System.Drawing.Point(8, 136);
			this.labelDrive2.Name = "labelDrive2";
			this.labelDrive2.Size = new System.Drawing.Size(232, 16);
			this.labelDrive2.TabIndex = 65;
			this.labelDrive2.Text = "Drive 1";
			// 
			// comboBoxDrive2
			// 
			this.comboBoxDrive2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBoxDrive2.Location = new System.Drawing.Point(248, 132);
			this.comboBoxDrive2.Name = "comboBoxDrive2";
			this.comboBoxDrive2.Size = new System.Drawing.Size(192, 24);
			this.comboBoxDrive2.TabIndex = 64;
			this.comboBoxDrive2.Text = "comboBox1";
			this.comboBoxDrive2.SelectedIndexChanged += new System.EventHandler(this.comboBoxDrive2_SelectedIndexChanged);
			// 
			// buttonXOpenClose1
			// 
			this.buttonXOpenClose1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			// 
			// 
			// 
			this.buttonXOpenClose1.ColorScheme.DockSiteBackColorGradientAngle = 0;
			this.buttonXOpenClose1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonXOpenClose1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonXOpenClose1.Location = new System.Drawing.Point(448, 96);
			this.buttonXOpenClose1.Name = "buttonXOpenClose1";
			this.buttonXOpenClose1.Size = new System.Drawing.Size(144, 24);
			this.buttonXOpenClose1.TabIndex = 63;
			this.buttonXOpenClose1.Text = "Open/Close";
			this.buttonXOpenClose1.Click += new System.EventHandler(this.buttonXOpenClose1_Click);
			// 
			// labelDrive1
			// 
			this.labelDrive1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelDrive1.Location = new System.Drawing.Point(8, 100);
			this.labelDrive1.Name = "labelDrive1";
			this.labelDrive1.Size = new System.Drawing.Size(232, 16);
			this.labelDrive1.TabIndex = 62;
			this.labelDrive1.Text = "Drive 1";
			// 
			// comboBoxDrive1
			// 
			this.comboBoxDrive1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBoxDrive1.Location = new System.Drawing.Point(248, 96);
			this.comboBoxDrive1.Name = "comboBoxDrive1";
			this.comboBoxDrive1.Size = new System.Drawing.Size(192, 24);
			this.comboBoxDrive1.TabIndex = 61;
			this.comboBoxDrive1.Text = "comboBox1";
			this.comboBoxDrive1.SelectedIndexChanged += new System.EventHandler(this.comboBoxDrive1_SelectedIndexChanged);
			// 
			// labelComplexMsg
			// 
			this.labelComplexMsg.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelComplexMsg.Location = new System.Drawing.Point(8, 8);
			this.labelComplexMsg.Name = "labelComplexMsg";
			this.labelComplexMsg.Size = new System.Drawing.Size(504, 56);
			this.labelComplexMsg.TabIndex = 60;
			this.labelComplexMsg.Text = "Please choose the button below corresponding to the drive that is open.";
			// 
			// buttonXResetDriveLocations
			// 
			this.buttonXResetDriveLocations.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			// 
			// 
			// 
			this.buttonXResetDriveLocations.ColorScheme.DockSiteBackColorGradientAngle = 0;
			this.buttonXResetDriveLocations.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonXResetDriveLocations.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonXResetDriveLocations.Location = new System.Drawing.Point(176, 88);
			this.buttonXResetDriveLocations.Name = "buttonXResetDriveLocations";
			this.buttonXResetDriveLocations.Size = new System.Drawing.Size(208, 56);
			this.buttonXResetDriveLocations.TabIndex = 68;
			this.buttonXResetDriveLocations.Text = "Reset Drive Locations";
			this.buttonXResetDriveLocations.Click += new System.EventHandler(this.buttonXResetDriveLocations_Click);
			// 
			// panelExSimpleChoice
			// 
			this.panelExSimpleChoice.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelExSimpleChoice.Controls.Add(this.buttonXBotRecorderOpen);
			this.panelExSimpleChoice.Controls.Add(this.buttonXTopRecorderOpen);
			this.panelExSimpleChoice.Controls.Add(this.labelMsg);
			this.panelExSimpleChoice.Location = new System.Drawing.Point(0, 64);
			this.panelExSimpleChoice.Name = "panelExSimpleChoice";
			this.panelExSimpleChoice.Size = new System.Drawing.Size(608, 368);
			this.panelExSimpleChoice.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelExSimpleChoice.Style.BackColor1.Color = System.Drawing.Color.White;
			this.panelExSimpleChoice.Style.BackColor2.Color = System.Drawing.Color.White;
			this.panelExSimpleChoice.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelExSimpleChoice.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelExSimpleChoice.Style.GradientAngle = 90;
			this.panelExSimpleChoice.TabIndex = 66;
			this.panelExSimpleChoice.Text = "panelExSimpleChoice";
			// 
			// buttonXBotRecorderOpen
			// 
			this.buttonXBotRecorderOpen.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			// 
			// 
			// 
			this.buttonXBotRecorderOpen.ColorScheme.DockSiteBackColorGradientAngle = 0;
			this.buttonXBotRecorderOpen.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonXBotRecorderOpen.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonXBotRecorderOpen.Location = new System.Drawing.Point(228, 184);
			this.buttonXBotRecorderOpen.Name = "buttonXBotRecorderOpen";
			this.buttonXBotRecorderOpen.Size = new System.Drawing.Size(200, 56);
			this.buttonXBotRecorderOpen.TabIndex = 65;
			this.buttonXBotRecorderOpen.Text = "Bottom Recorder is Open";
			this.buttonXBotRecorderOpen.Click += new System.EventHandler(this.buttonXBotRecorderOpen_Click);
			// 
			// buttonXTopRecorderOpen
			// 
			this.buttonXTopRecorderOpen.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			// 
			// 
			// 
			this.buttonXTopRecorderOpen.ColorScheme.DockSiteBackColorGradientAngle = 0;
			this.buttonXTopRecorderOpen.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonXTopRecorderOpen.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonXTopRecorderOpen.Location = new System.Drawing.Point(228, 112);
			this.buttonXTopRecorderOpen.Name = "buttonXTopRecorderOpen";
			this.buttonXTopRecorderOpen.Size = new System.Drawing.Size(200, 56);
			this.buttonXTopRecorderOpen.TabIndex = 64;
			this.buttonXTopRecorderOpen.Text = "Top Recorder is Open";
			this.buttonXTopRecorderOpen.Click += new System.EventHandler(this.buttonXTopRecorderOpen_Click);
			// 
			// labelMsg
			// 
			this.labelMsg.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelMsg.Location = new System.Drawing.Point(24, 8);
			this.labelMsg.Name = "labelMsg";
			this.labelMsg.Size = new System.Drawing.Size(560, 88);
			this.labelMsg.TabIndex = 60;
			this.labelMsg.Text = "Please choose the button below corresponding to the drive that is open.";
			// 
			// labelBotRecorderValue
			// 
			this.labelBotRecorderValue.Location = new System.Drawing.Point(0, 0);
			this.labelBotRecorderValue.Name = "labelBotRecorderValue";
			this.labelBotRecorderValue.TabIndex = 0;
			// 
			// superTooltip1
			// 
			this.superTooltip1.DefaultFont = new System.Drawing.Font("Tahoma", 8.25F);
			this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
			this.superTooltip1.MinimumTooltipSize = new System.Drawing.Size(150, 50);
			// 
			// RecorderSelection
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.panelEx1);
			this.Name = "RecorderSelection";
			this.Size = new System.Drawing.Size(608, 416);
			this.panelEx1.ResumeLayout(false);
			this.panelExComplexChoice.ResumeLayout(false);
			this.panelExSimpleChoice.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// Chooses what the control shows from the main form's state: fSelectDrives, dwDrives (the
		/// drives found) and myRobotInfo.dwNumDrives (the drives the robot reports holding).
		/// </summary>
		public void UpdateUI()
		{
			// No choice pending: only the finished title and the reset button stay visible, and no
			// drive is touched.
			if (!mainForm.fSelectDrives)
			{
				panelExSimpleChoice.Hide();
				panelExComplexChoice.Hide();
				labelTitle.Text = mainForm.GetString("fSelRecDone");
				buttonXResetDriveLocations.Show();
				return;
			}

			// The reset button is hidden while the operator still has to choose positions, and the
			// title asks for them again after a reset.
			buttonXResetDriveLocations.Hide();
			labelTitle.Text = mainForm.GetString("fRecSelTitle");
			PTRobot.PTDriveInfo myDriveInfo = new PTRobot.PTDriveInfo();
			// Finding more drives than the robot holds means the operator must also say which
			// drives are not in the robot, so the per-drive list is used. For example, 3 drives
			// found on a 2-drive robot shows rows 1 to 3 and hides rows 4 and 5.
			if (mainForm.dwDrives > mainForm.myRobotInfo.dwNumDrives)
			{
				panelExComplexChoice.Visible = true;
				panelExSimpleChoice.Visible = false;
				// Row i is shown only when at least i drives were found, and its caption comes
				// from hDrives[i-1]; myDriveInfo is reused for every row. Each combo starts at
				// index 0, Not in Robot, so no position is assigned until the operator picks one.
				if (mainForm.dwDrives >= 1)
				{
					mainForm.myRobot.GetDriveInfo(mainForm.hDrives[0], ref myDriveInfo);
					labelDrive1.Text = myDriveInfo.tszDriveName;
					labelDrive1.Show();
					comboBoxDrive1.Show();
					buttonXOpenClose1.Show();
					comboBoxDrive1.Items.Clear();
					comboBoxDrive1.Items.Add(mainForm.GetString("fRecSelNotInRobot"));
					comboBoxDrive1.Items.Add(mainForm.GetString("fRecSelTopDrive"));
					comboBoxDrive1.Items.Add(mainForm.GetString("fRecSelBottomDrive"));
					comboBoxDrive1.SelectedIndex = 0;
				}
				else
				{
					labelDrive1.Hide();
					comboBoxDrive1.Hide();
					buttonXOpenClose1.Hide();
				}
				if (mainForm.dwDrives >= 2)
				{
					mainForm.myRobot.GetDriveInfo(mainForm.hDrives[1], ref myDriveInfo);
					labelDrive2.Text = myDriveInfo.tszDriveName;
					labelDrive2.Show();
					comboBoxDrive2.Show();
					buttonXOpenClose2.Show();
					comboBoxDrive2.Items.Clear();
					comboBoxDrive2.Items.Add(mainForm.GetString("fRecSelNotInRobot"));
					comboBoxDrive2.Items.Add(mainForm.GetString("fRecSelTopDrive"));
					comboBoxDrive2.Items.Add(mainForm.GetString("fRecSelBottomDrive"));
					comboBoxDrive2.SelectedIndex = 0;
				}
				else
				{
					labelDrive2.Hide();
					comboBoxDrive2.Hide();
					buttonXOpenClose2.Hide();
				}
				if (mainForm.dwDrives >= 3)
				{
					mainForm.myRobot.GetDriveInfo(mainForm.hDrives[2], ref myDriveInfo);
					labelDrive3.Text = myDriveInfo.tszDriveName;
					labelDrive3.Show();
					comboBoxDrive3.Show();
					buttonXOpenClose3.Show();
					comboBoxDrive3.Items.Clear();
					comboBoxDrive3.Items.Add(mainForm.GetString("fRecSelNotInRobot"));
					comboBoxDrive3.Items.Add(mainForm.GetString("fRecSelTopDrive"));
					comboBoxDrive3.Items.Add(mainForm.GetString("fRecSelBottomDrive"));
					comboBoxDrive3.SelectedIndex = 0;
				}
				else
				{
					labelDrive3.Hide();
					comboBoxDrive3.Hide();
					buttonXOpenClose3.Hide();
				}
				if (mainForm.dwDrives >= 4)
				{
					mainForm.myRobot.GetDriveInfo(mainForm.hDrives[3], ref myDriveInfo);
					labelDrive4.Text = myDriveInfo.tszDriveName;
					labelDrive4.Show();
					comboBoxDrive4.Show();
					buttonXOpenClose4.Show();
					comboBoxDrive4.Items.Clear();
					comboBoxDrive4.Items.Add(mainForm.GetString("fRecSelNotInRobot"));
					comboBoxDrive4.Items.Add(mainForm.GetString("fRecSelTopDrive"));
					comboBoxDrive4.Items.Add(mainForm.GetString("fRecSelBottomDrive"));
					comboBoxDrive4.SelectedIndex = 0;
				}
				else
				{
					labelDrive4.Hide();
					comboBoxDrive4.Hide();
					buttonXOpenClose4.Hide();
				}
				if (mainForm.dwDrives >= 5)
				{
					mainForm.myRobot.GetDriveInfo(mainForm.hDrives[4], ref myDriveInfo);
					labelDrive5.Text = myDriveInfo.tszDriveName;
					labelDrive5.Show();
					comboBoxDrive5.Show();
					buttonXOpenClose5.Show();
					comboBoxDrive5.Items.Clear();
					comboBoxDrive5.Items.Add(mainForm.GetString("fRecSelNotInRobot"));
					comboBoxDrive5.Items.Add(mainForm.GetString("fRecSelTopDrive"));
					comboBoxDrive5.Items.Add(mainForm.GetString("fRecSelBottomDrive"));
					comboBoxDrive5.SelectedIndex = 0;
				}
				else
				{
					labelDrive5.Hide();
					comboBoxDrive5.Hide();
					buttonXOpenClose5.Hide();
				}
			}
			else
			{
				// When the found drives do not exceed the robot's slots, the first drive is
				// opened. The second is closed only when exactly two were found, so the one open
				// tray tells the operator which drive is the first.
				panelExComplexChoice.Visible = false;
				panelExSimpleChoice.Visible = true;

				//  This is a two drive robot and we will assume that the bottom drive
				//  is always closed and the top drive is always open.
				mainForm.myRobot.OpenCloseDrive(mainForm.hDrives[0], PTRobot.DriveAction.DRIVE_OPEN);
				if (mainForm.dwDrives == 2)
					mainForm.myRobot.OpenCloseDrive(mainForm.hDrives[1], PTRobot.DriveAction.DRIVE_CLOSE);
			}		
		}


		/// <summary>
		/// The operator saw the first drive open in the top position. hDrives[0] is saved with last
		/// argument 0 and hDrives[1], when a second drive was found, with 1, the same top/bottom
		/// encoding that buttonXSetDrives_Click uses for the combo choices.
		/// </summary>
		private void buttonXTopRecorderOpen_Click(object sender, System.EventArgs e)
		{
			mainForm.myRobot.SetRoboticDrive(mainForm.myRobotHandle, mainForm.hDrives[0],0,0);
			if (mainForm.dwDrives >= 2)
				mainForm.myRobot.SetRoboticDrive(mainForm.myRobotHandle, mainForm.hDrives[1],0,1);
			// Closes the whole main form when it was started only to set up drives; otherwise the
			// application continues.
			if (mainForm.fOnlySetupDrives)
				mainForm.Close();

		}

		/// <summary>
		/// Mirror of the top handler: the open first drive gets last argument 1 (bottom) and the
		/// second drive gets 0 (top).
		/// </summary>
		private void buttonXBotRecorderOpen_Click(object sender, System.EventArgs e)
		{
			//  For two drive systems only.

			mainForm.myRobot.SetRoboticDrive(mainForm.myRobotHandle, mainForm.hDrives[0],0,1);
			if (mainForm.dwDrives >= 2)
				mainForm.myRobot.SetRoboticDrive(mainForm.myRobotHandle, mainForm.hDrives[1],0,0);
			if (mainForm.fOnlySetupDrives)
				mainForm.Close();
		}		

		/// <summary>
		/// Opens the first drive, waits 2000 ms on the UI thread, then closes it, so the operator
		/// can see which physical tray belongs to row 1. The control does not respond during the
		/// wait. Rows 2 to 5 repeat this for hDrives[1] to hDrives[4].
		/// </summary>
		private void buttonXOpenClose1_Click(object sender, System.EventArgs e)
		{
			mainForm.myRobot.OpenCloseDrive(mainForm.hDrives[0],PTRobot.DriveAction.DRIVE_OPEN);
			Thread.Sleep(2000);
			mainForm.myRobot.OpenCloseDrive(mainForm.hDrives[0],PTRobot.DriveAction.DRIVE_CLOSE);
		}

		private void buttonXOpenClose2_Click(object sender, System.EventArgs e)
		{
			mainForm.myRobot.OpenCloseDrive(mainForm.hDrives[1],PTRobot.DriveAction.DRIVE_OPEN);
			Thread.Sleep(2000);
			mainForm.myRobot.OpenCloseDrive(mainForm.hDrives[1],PTRobot.DriveAction.DRIVE_CLOSE);
		}

		private void buttonXOpenClose3_Click(object sender, System.EventArgs e)
		{
			mainForm.myRobot.OpenCloseDrive(mainForm.hDrives[2],PTRobot.DriveAction.DRIVE_OPEN);
			Thread.Sleep(2000);
			mainForm.myRobot.OpenCloseDrive(mainForm.hDrives[2],PTRobot.DriveAction.DRIVE_CLOSE);
		}

		private void buttonXOpenClose4_Click(object sender, System.EventArgs e)
		{
			mainForm.myRobot.OpenCloseDrive(mainForm.hDrives[3],PTRobot.DriveAction.DRIVE_OPEN);
			Thread.Sleep(2000);
			mainForm.myRobot.OpenCloseDrive(mainForm.hDrives[3],PTRobot.DriveAction.DRIVE_CLOSE);
		}

		/// <summary>
		/// Row 5 uses hDrives[4], and its button is shown only when at least five drives were
		/// found.
		/// </summary>
		private void buttonXOpenClose5_Click(object sender, System.EventArgs e)
		{
			mainForm.myRobot.OpenCloseDrive(mainForm.hDrives[4],PTRobot.DriveAction.DRIVE_OPEN);
			Thread.Sleep(2000);
			mainForm.myRobot.OpenCloseDrive(mainForm.hDrives[4],PTRobot.DriveAction.DRIVE_CLOSE);
		}

		/// <summary>
		/// Saves every row whose combo holds a position: index 1 sends 0 for top, and index 2 sends
		/// 1 for bottom. Index 0, and the -1 of a hidden, empty combo, make no call and leave that
		/// drive's setting unchanged. The combo handlers already keep each position on at most one
		/// row.
		/// </summary>
		private void buttonXSetDrives_Click(object sender, System.EventArgs e)
		{
			//  Top Drive
			if (comboBoxDrive1.SelectedIndex == 1)
				mainForm.myRobot.SetRoboticDrive(mainForm.hRobots[0],mainForm.hDrives[0],0,0);
			else if (comboBoxDrive1.SelectedIndex == 2)
				mainForm.myRobot.SetRoboticDrive(mainForm.hRobots[0],mainForm.hDrives[0],0,1);
			
			if (comboBoxDrive2.SelectedIndex == 1)
				mainForm.myRobot.SetRoboticDrive(mainForm.hRobots[0],mainForm.hDrives[1],0,0);
			else if (comboBoxDrive2.SelectedIndex == 2)
				mainForm.myRobot.SetRoboticDrive(mainForm.hRobots[0],mainForm.hDrives[1],0,1);

			if (comboBoxDrive3.SelectedIndex == 1)
				mainForm.myRobot.SetRoboticDrive(mainForm.hRobots[0],mainForm.hDrives[2],0,0);
			else if (comboBoxDrive3.SelectedIndex == 2)
				mainForm.myRobot.SetRoboticDrive(mainForm.hRobots[0],mainForm.hDrives[2],0,1);

			if (comboBoxDrive4.SelectedIndex == 1)
				mainForm.myRobot.SetRoboticDrive(mainForm.hRobots[0],mainForm.hDrives[3],0,0);
			else if (comboBoxDrive4.SelectedIndex == 2)
				mainForm.myRobot.SetRoboticDrive(mainForm.hRobots[0],mainForm.hDrives[3],0,1);

			// Same mapping for the fifth row, which applies only when at least five drives were
			// listed.
			if (comboBoxDrive5.SelectedIndex == 1)
				mainForm.myRobot.SetRoboticDrive(mainForm.hRobots[0],mainForm.hDrives[4],0,0);
			else if (comboBoxDrive5.SelectedIndex == 2)
				mainForm.myRobot.SetRoboticDrive(mainForm.hRobots[0],mainForm.hDrives[4],0,1);

			//  Exit if we where called from tools menu
			if (mainForm.fOnlySetupDrives)
				mainForm.Close();
		}

		/// <summary>
		/// Keeps each position on at most one drive. If top (index 1) or bottom (index 2) is
		/// already held by another row, this combo falls back to index 0. For example, with drive 3
		/// at Top, picking Top on drive 1 snaps drive 1 back to Not in Robot. That reset raises
		/// this event again, and the new value then matches neither branch.
		/// </summary>
		private void comboBoxDrive1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (comboBoxDrive1.SelectedIndex == 1)
			{
				if ((comboBoxDrive2.SelectedIndex == 1) || (comboBoxDrive3.SelectedIndex == 1) ||
					(comboBoxDrive4.SelectedIndex == 1) || (comboBoxDrive5.SelectedIndex == 1))
					comboBoxDrive1.SelectedIndex = 0;
			}
				//  If any drive is set for bottom, set this to not in robot if we selected bottom.
			else if (comboBoxDrive1.SelectedIndex == 2)
			{
				if ((comboBoxDrive2.SelectedIndex == 2) || (comboBoxDrive3.SelectedIndex == 2) ||
					(comboBoxDrive4.SelectedIndex == 2) || (comboBoxDrive5.SelectedIndex == 2))
					comboBoxDrive1.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Same rule as for drive 1, checked against the other four rows.
		/// </summary>
		private void comboBoxDrive2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (comboBoxDrive2.SelectedIndex == 1)
			{
				if ((comboBoxDrive1.SelectedIndex == 1) || (comboBoxDrive3.SelectedIndex == 1) ||
					(comboBoxDrive4.SelectedIndex == 1) || (comboBoxDrive5.SelectedIndex == 1))
					comboBoxDrive2.SelectedIndex = 0;
			}
			else if (comboBoxDrive2.SelectedIndex == 2)
			{
				if ((comboBoxDrive1.SelectedIndex == 2) || (comboBoxDrive3.SelectedIndex == 2) ||
					(comboBoxDrive4.SelectedIndex == 2) || (comboBoxDrive5.SelectedIndex == 2))
					comboBoxDrive2.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Same rule for row 3; hidden rows keep index -1 and never block a choice.
		/// </summary>
		private void comboBoxDrive3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (comboBoxDrive3.SelectedIndex == 1)
			{
				if ((comboBoxDrive1.SelectedIndex == 1) || (comboBoxDrive2.SelectedIndex == 1) ||
					(comboBoxDrive4.SelectedIndex == 1) || (comboBoxDrive5.SelectedIndex == 1))
					comboBoxDrive3.SelectedIndex = 0;
			}
			else if (comboBoxDrive3.SelectedIndex == 2)
			{
				if ((comboBoxDrive1.SelectedIndex == 2) || (comboBoxDrive2.SelectedIndex == 2) ||
					(comboBoxDrive4.SelectedIndex == 2) || (comboBoxDrive5.SelectedIndex == 2))
					comboBoxDrive3.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Same rule for row 4.
		/// </summary>
		private void comboBoxDrive4_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (comboBoxDrive4.SelectedIndex == 1)
			{
				if ((comboBoxDrive1.SelectedIndex == 1) || (comboBoxDrive2.SelectedIndex == 1) ||
					(comboBoxDrive3.SelectedIndex == 1) || (comboBoxDrive5.SelectedIndex == 1))
					comboBoxDrive4.SelectedIndex = 0;
			}
			else if (comboBoxDrive4.SelectedIndex == 2)
			{
				if ((comboBoxDrive1.SelectedIndex == 2) || (comboBoxDrive2.SelectedIndex == 2) ||
					(comboBoxDrive3.SelectedIndex == 2) || (comboBoxDrive5.SelectedIndex == 2))
					comboBoxDrive4.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Last of the five copies of the rule; a change to it must be made in all five handlers.
		/// </summary>
		private void comboBoxDrive5_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (comboBoxDrive5.SelectedIndex == 1)
			{
				if ((comboBoxDrive1.SelectedIndex == 1) || (comboBoxDrive2.SelectedIndex == 1) ||
					(comboBoxDrive3.SelectedIndex == 1) || (comboBoxDrive4.SelectedIndex == 1))
					comboBoxDrive5.SelectedIndex = 0;
			}
			else if (comboBoxDrive5.SelectedIndex == 2)
			{
				if ((comboBoxDrive1.SelectedIndex == 2) || (comboBoxDrive2.SelectedIndex == 2) ||
					(comboBoxDrive3.SelectedIndex == 2) || (comboBoxDrive4.SelectedIndex == 2))
					comboBoxDrive5.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Asks the first robot to reinitialize its drives, waits 5000 ms on the UI thread, then
		/// reruns the main form's robot enumeration.
		/// </summary>
		private void buttonXResetDriveLocations_Click(object sender, System.EventArgs e)
		{	
			// Convert.ToUInt32 turns the enum value into the unsigned action code that
			// SystemAction takes.
			mainForm.myRobot.SystemAction(mainForm.hRobots[0],Convert.ToUInt32(PTRobot.PTRobotAction.PTACT_REINIT_DRIVES));
			Thread.Sleep(5000);
			mainForm.EnumRobots();
		}
	}
}
