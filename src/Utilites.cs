/*
 * Provides a panel of utility buttons that either send fixed eight-byte commands to the robot
 * through the main form or call into its robot object and dialogs. SetMainForm must run first: it
 * stores the Form1 reference that every handler and UpdateStrings use, and fills in the localized
 * labels and tooltips. SetRobot then shows or hides the drive-location button according to the
 * robot type held on the main form. The three command handlers share one pattern: build seven
 * bytes, append their byte sum as a checksum, write all eight bytes, then block in WaitForIdle.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace CalibratePublisher
{
    public class Utilites : System.Windows.Forms.UserControl
    {
        private DevComponents.DotNetBar.ButtonX buttonXResetDefaults;
        private DevComponents.DotNetBar.ButtonX buttonXLastDiscCAL;
        private DevComponents.DotNetBar.ButtonX buttonXResetSystem;
        /// <summary>
        /// Set only by SetMainForm and null until then, so no click handler, SetRobot or
        /// UpdateStrings may run before it.
        /// </summary>
        private Form1 mainForm;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private DevComponents.DotNetBar.ButtonX buttonXResetDriveLocations;
        private DevComponents.DotNetBar.ButtonX buttonXDiscSwitchOffset;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public Utilites()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
        public void SetMainForm(Form1 myForm)
        {
            mainForm = myForm;
            // Called here because the main form is needed to look up strings; it replaces the
            // fixed English texts set in InitializeComponent.
            UpdateStrings();


        }
        public void SetRobot()
        {
            // Only robot types 2 and 5 get the drive-location button, and every other value hides
            // it. This must be called after SetMainForm.
            if ((mainForm.myRobotInfo.dwRobotType == 2u) ||
                (mainForm.myRobotInfo.dwRobotType == 5u))
                this.buttonXResetDriveLocations.Show();
            else
                this.buttonXResetDriveLocations.Hide();

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonXResetDefaults = new DevComponents.DotNetBar.ButtonX();
            this.buttonXLastDiscCAL = new DevComponents.DotNetBar.ButtonX();
            this.buttonXResetSystem = new DevComponents.DotNetBar.ButtonX();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.buttonXResetDriveLocations = new DevComponents.DotNetBar.ButtonX();
            this.buttonXDiscSwitchOffset = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // buttonXResetDefaults
            // 
            this.buttonXResetDefaults.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXResetDefaults.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXResetDefaults.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXResetDefaults.Location = new System.Drawing.Point(8, 80);
            this.buttonXResetDefaults.Name = "buttonXResetDefaults";
            this.buttonXResetDefaults.Size = new System.Drawing.Size(208, 56);
            this.buttonXResetDefaults.TabIndex = 23;
            this.buttonXResetDefaults.Text = "Restore Factory Defaults";
            this.buttonXResetDefaults.Click += new System.EventHandler(this.buttonXResetDefaults_Click);
            // 
            // buttonXLastDiscCAL
            // 
            this.buttonXLastDiscCAL.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXLastDiscCAL.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXLastDiscCAL.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXLastDiscCAL.Location = new System.Drawing.Point(8, 8);
            this.buttonXLastDiscCAL.Name = "buttonXLastDiscCAL";
            this.buttonXLastDiscCAL.Size = new System.Drawing.Size(208, 56);
            this.buttonXLastDiscCAL.TabIndex = 21;
            this.buttonXLastDiscCAL.Text = "Calibrate last Disc";
            this.buttonXLastDiscCAL.Click += new System.EventHandler(this.buttonXLastDiscCAL_Click);
            // 
            // buttonXResetSystem
            // 
            this.buttonXResetSystem.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXResetSystem.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXResetSystem.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXResetSystem.Location = new System.Drawing.Point(8, 152);
            this.buttonXResetSystem.Name = "buttonXResetSystem";
            this.buttonXResetSystem.Size = new System.Drawing.Size(208, 56);
            this.buttonXResetSystem.TabIndex = 25;
            this.buttonXResetSystem.Text = "Reset System";
            this.buttonXResetSystem.Click += new System.EventHandler(this.buttonXResetSystem_Click);
            // 
            // superTooltip1
            // 
            this.superTooltip1.DefaultFont = new System.Drawing.Font("Tahoma", 8.25F);
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.superTooltip1.MinimumTooltipSize = new System.Drawing.Size(150, 50);
            // 
            // buttonXResetDriveLocations
            // 
            this.buttonXResetDriveLocations.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXResetDriveLocations.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXResetDriveLocations.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXResetDriveLocations.Location = new System.Drawing.Point(240, 8);
            this.buttonXResetDriveLocations.Name = "buttonXResetDriveLocations";
            this.buttonXResetDriveLocations.Size = new System.Drawing.Size(208, 56);
            this.buttonXResetDriveLocations.TabIndex = 26;
            this.buttonXResetDriveLocations.Text = "Reset Drive Locations";
            this.buttonXResetDriveLocations.Click += new System.EventHandler(this.buttonXResetDriveLocations_Click);
            // 
            // buttonXDiscSwitchOffset
            // 
            this.buttonXDiscSwitchOffset.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXDiscSwitchOffset.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXDiscSwitchOffset.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXDiscSwitchOffset.Location = new System.Drawing.Point(240, 80);
            this.buttonXDiscSwitchOffset.Name = "buttonXDiscSwitchOffset";
            this.buttonXDiscSwitchOffset.Size = new System.Drawing.Size(208, 56);
            this.buttonXDiscSwitchOffset.TabIndex = 27;
            this.buttonXDiscSwitchOffset.Text = "Set Disc Switch Offset";
            this.buttonXDiscSwitchOffset.Click += new System.EventHandler(this.buttonXDiscSwitchOffset_Click);
            // 
            // Utilites
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.buttonXDiscSwitchOffset);
            this.Controls.Add(this.buttonXResetDriveLocations);
            this.Controls.Add(this.buttonXResetSystem);
            this.Controls.Add(this.buttonXResetDefaults);
            this.Controls.Add(this.buttonXLastDiscCAL);
            this.Name = "Utilites";
            this.Size = new System.Drawing.Size(616, 449);
            this.ResumeLayout(false);

        }
        #endregion

        private void buttonXResetDefaults_Click(object sender, System.EventArgs e)
        {
            // Bytes 0 to 6 carry the command and byte 7 holds their checksum, matching the other
            // two command handlers.
            byte[] gpData = new byte[8];
            byte byCheckSum = 0;

            int x;

            gpData[0] = 27;
            gpData[1] = 4;
            gpData[2] = 11;
            gpData[3] = 0;
            gpData[4] = 0;
            gpData[5] = 0;
            gpData[6] = 0;

            // The byte sum wraps modulo 256 because the compound assignment truncates to byte.
            // Here 27 + 4 + 11 = 42, so no wrap occurs.
            for (x = 0; x < 7; x++)
                byCheckSum += gpData[x];

            gpData[7] = byCheckSum;
            // The command is built before asking but written only if the user answers Yes. No
            // leaves the robot untouched.
            DialogResult myres = MessageBox.Show(mainForm.GetString("fUtilitesResetDefMsg"), mainForm.GetString("fCommonNotice"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if(myres == DialogResult.Yes) 
            {
                mainForm.WriteBytesToPrinter(gpData, 8);
                mainForm.WaitForIdle();
                // This result box follows WaitForIdle, so it appears only once that call returns.
                MessageBox.Show(mainForm.GetString("fUtilitesResetDefResultMsg"), mainForm.GetString("fCommonNotice"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void buttonXLastDiscCAL_Click(object sender, System.EventArgs e)
        {
            byte[] gpData = new byte[8];
            byte byCheckSum = 0;

            int x;

            gpData[0] = 27;
            gpData[1] = 4;
            // This differs from the reset-defaults command only in byte 2, so the checksum is 27 +
            // 4 + 10 = 41.
            gpData[2] = 10;
            gpData[3] = 0;
            gpData[4] = 0;
            gpData[5] = 0;
            gpData[6] = 0;

            for (x = 0; x < 7; x++)
                byCheckSum += gpData[x];

            gpData[7] = byCheckSum;
            // The notice has only an OK button, so the command is always sent once the box closes.
            // Types 1, 2, 4 and 5 get one wording and all other types get the other.
            if ((mainForm.myRobotInfo.dwRobotType == 1u) ||
                (mainForm.myRobotInfo.dwRobotType == 4u) ||
                (mainForm.myRobotInfo.dwRobotType == 2u) ||
                (mainForm.myRobotInfo.dwRobotType == 5u) )
                MessageBox.Show(mainForm.GetString("fUtilitesIILastDiscMsg"), mainForm.GetString("fCommonNotice"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else
                MessageBox.Show(mainForm.GetString("fUtilitesLastDiscMsg"), mainForm.GetString("fCommonNotice"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            mainForm.WriteBytesToPrinter(gpData, 8);
            mainForm.WaitForIdle();
        }

        private void buttonXResetSystem_Click(object sender, System.EventArgs e)
        {
            byte[] gpData = new byte[8];
            byte byCheckSum = 0;

            int x;

            gpData[0] = 27;
            gpData[1] = 4;
            // Byte 2 is 5 here, which gives a checksum of 36. Unlike restoring defaults, this
            // command is sent at once with no confirmation.
            gpData[2] = 5;
            gpData[3] = 0;
            gpData[4] = 0;
            gpData[5] = 0;
            gpData[6] = 0;

            for (x = 0; x < 7; x++)
                byCheckSum += gpData[x];

            gpData[7] = byCheckSum;
            mainForm.WriteBytesToPrinter(gpData, 8);
            mainForm.WaitForIdle();
        }
        public void UpdateStrings()
        {
            // Each tooltip header reuses the button text set just before it, so each Text
            // assignment must come before its SetSuperTooltip call.
            buttonXLastDiscCAL.Text = mainForm.GetString("fUtilitesLastDisc");
            superTooltip1.SetSuperTooltip(buttonXLastDiscCAL, new DevComponents.DotNetBar.SuperTooltipInfo(buttonXLastDiscCAL.Text, "", mainForm.GetString("fUtilitesLastDiscTT"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            buttonXResetDefaults.Text = mainForm.GetString("fUtilitesRestoreDef");
            superTooltip1.SetSuperTooltip(buttonXResetDefaults, new DevComponents.DotNetBar.SuperTooltipInfo(buttonXResetDefaults.Text, "", mainForm.GetString("fUtilitesRestoreDefTT"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            buttonXResetSystem.Text = mainForm.GetString("fUtilitesReset");
            superTooltip1.SetSuperTooltip(buttonXResetSystem, new DevComponents.DotNetBar.SuperTooltipInfo(buttonXResetSystem.Text, "", mainForm.GetString("fUtilitesResetTT"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            buttonXResetDriveLocations.Text = mainForm.GetString("fCommonResetDrives");
            superTooltip1.SetSuperTooltip(buttonXResetDriveLocations, new DevComponents.DotNetBar.SuperTooltipInfo(buttonXResetDriveLocations.Text, "", mainForm.GetString("fCommonResetDrivesTT"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            buttonXDiscSwitchOffset.Text = mainForm.GetString("fDSTitle");
            superTooltip1.SetSuperTooltip(buttonXDiscSwitchOffset, new DevComponents.DotNetBar.SuperTooltipInfo(buttonXDiscSwitchOffset.Text, "", mainForm.GetString("fDSMsg"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));



        }

        private void buttonXResetDriveLocations_Click(object sender, System.EventArgs e)
        {
            // This acts only on the first robot handle, hRobots[0], and converts the action enum
            // to uint for SystemAction.
            mainForm.myRobot.SystemAction(mainForm.hRobots[0], Convert.ToUInt32(PTRobot.PTRobotAction.PTACT_REINIT_DRIVES));
            // This runs after the action, so the main form enumerates robots again once the drives
            // have been reinitialized.
            mainForm.EnumRobots();
        }

        private void buttonXDiscSwitchOffset_Click(object sender, System.EventArgs e)
        {
            // A new dialog is created on every click and shown modally, so this handler returns
            // only after it closes and disposes of it. It receives the main form through
            // SetMainForm, the same way this panel does.
            FormDiscSwitchOffset frm = new FormDiscSwitchOffset();
            frm.SetMainForm(mainForm);
            frm.ShowDialog();
            frm.Dispose();


        }


    }


}
