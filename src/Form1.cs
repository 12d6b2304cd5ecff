/*
 * The main window: the drive positions panel and the utilities panel side by side. It owns the
 * robot object and the robot state that both panels read, looks up their texts in the English
 * string table (Strings.resx), and writes printer commands to the printer port that App.config
 * names.
 */
using System;
using System.Configuration;
using System.IO;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace CalibratePublisher
{
	public class Form1 : System.Windows.Forms.Form
	{
		public PTRobot myRobot = new PTRobot();
		public PTRobot.PTRobotInfo myRobotInfo = new PTRobot.PTRobotInfo();
		public uint[] hRobots = new uint[10];
		public uint[] hDrives = new uint[10];
		/// <summary>
		/// The number of drives found, which may be more than the robot holds.
		/// </summary>
		public uint dwDrives;
		public uint myRobotHandle;
		/// <summary>
		/// Set by EnumRobots when any of the robot's drive positions has no drive yet.
		/// </summary>
		public bool fSelectDrives;
		/// <summary>
		/// Set by the -setupdrives switch: saving the drive positions then closes this window.
		/// </summary>
		public bool fOnlySetupDrives;
		private ResourceManager myStrings = new ResourceManager("CalibratePublisher.Strings", typeof(Form1).Assembly);
		private CalibratePublisher.RecorderSelection recorderSelection1;
		private CalibratePublisher.Utilites utilites1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Form1()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			recorderSelection1.SetMainForm(this);
			utilites1.SetMainForm(this);
			EnumRobots();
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.recorderSelection1 = new CalibratePublisher.RecorderSelection();
			this.utilites1 = new CalibratePublisher.Utilites();
			this.SuspendLayout();
			// 
			// recorderSelection1
			// 
			this.recorderSelection1.Location = new System.Drawing.Point(0, 0);
			this.recorderSelection1.Name = "recorderSelection1";
			this.recorderSelection1.Size = new System.Drawing.Size(608, 416);
			this.recorderSelection1.TabIndex = 0;
			// 
			// utilites1
			// 
			this.utilites1.Location = new System.Drawing.Point(616, 0);
			this.utilites1.Name = "utilites1";
			this.utilites1.Size = new System.Drawing.Size(456, 416);
			this.utilites1.TabIndex = 1;
			// 
			// Form1
			// 
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(1072, 416);
			this.Controls.Add(this.utilites1);
			this.Controls.Add(this.recorderSelection1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Calibrate Publisher";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Reads the robot, its drive positions and the drives found, then refreshes both panels.
		/// </summary>
		public void EnumRobots()
		{
			uint dwRobots = 0;
			myRobot.EnumRobots(hRobots, ref dwRobots);
			myRobotHandle = hRobots[0];
			myRobot.GetRobotInfo(myRobotHandle, ref myRobotInfo);
			myRobot.EnumDrives(hDrives, ref dwDrives);

			fSelectDrives = false;
			for (uint x = 0; x < myRobotInfo.dwNumDrives; x++)
				if (myRobotInfo.hRoboticDrives[x] == 0)
					fSelectDrives = true;

			recorderSelection1.UpdateUI();
			utilites1.SetRobot();
		}

		public string GetString(string key)
		{
			return myStrings.GetString(key);
		}

		/// <summary>
		/// Appends the first len bytes of data to the printer port.
		/// </summary>
		public void WriteBytesToPrinter(byte[] data, int len)
		{
			using (FileStream myPort = new FileStream(ConfigurationManager.AppSettings["PrinterPort"], FileMode.Append, FileAccess.Write))
				myPort.Write(data, 0, len);
		}

		/// <summary>
		/// Returns once the robot reports that it is idle.
		/// </summary>
		public void WaitForIdle()
		{
			PTRobot.PTRobotStatus myStatus = new PTRobot.PTRobotStatus();
			myRobot.GetRobotStatus(myRobotHandle, ref myStatus);
			while (myStatus.dwSystemState != PTRobot.SYSSTATE_IDLE)
			{
				Thread.Sleep(250);
				myRobot.GetRobotStatus(myRobotHandle, ref myStatus);
			}
		}
	}
}
