/*
 * Asks for the disc switch offset and sends it as an eight-byte command built like the Utilites
 * commands: 27, 4, 12, the offset and three zeros, then the byte sum of those seven. SetMainForm
 * must run first, for the texts and the printer. Cancel sends nothing.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace CalibratePublisher
{
	/// <summary>
	/// The checksum in the Set handler wraps modulo 256 in C#'s default unchecked arithmetic. An
	/// offset of 20 gives 27+4+12+20 = 63 (0x3F), and 255 gives 298, which is stored as 42.
	/// </summary>
	public class FormDiscSwitchOffset : System.Windows.Forms.Form
	{
		/// <summary>
		/// Null until SetMainForm runs. UpdateStrings and the Set handler both go through it, so
		/// calling either one earlier throws a NullReferenceException.
		/// </summary>
		private Form1 mainForm;
		private System.Windows.Forms.Label labelMsg;
		private System.Windows.Forms.NumericUpDown numericUpDownOffset;
		private DevComponents.DotNetBar.ButtonX buttonXSet;
		private DevComponents.DotNetBar.ButtonX buttonXCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormDiscSwitchOffset()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		public void SetMainForm(Form1 myForm)
		{
			mainForm = myForm;
			UpdateStrings();
		}

		/// <summary>
		/// Replaces the designer's default English texts with the string table entries, looked up
		/// through the main form.
		/// </summary>
		public void UpdateStrings()
		{
			this.Text = mainForm.GetString("fDSTitle");
			labelMsg.Text = mainForm.GetString("fDSMsg");
			buttonXSet.Text = mainForm.GetString("fDSSet");
			buttonXCancel.Text = mainForm.GetString("fDSCancel");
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
			this.labelMsg = new System.Windows.Forms.Label();
			this.numericUpDownOffset = new System.Windows.Forms.NumericUpDown();
			this.buttonXSet = new DevComponents.DotNetBar.ButtonX();
			this.buttonXCancel = new DevComponents.DotNetBar.ButtonX();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownOffset)).BeginInit();
			this.SuspendLayout();
			// 
			// labelMsg
			// 
			this.labelMsg.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelMsg.Location = new System.Drawing.Point(8, 8);
			this.labelMsg.Name = "labelMsg";
			this.labelMsg.Size = new System.Drawing.Size(328, 56);
			this.labelMsg.TabIndex = 0;
			this.labelMsg.Text = "Enter the disc switch offset.";
			// 
			// numericUpDownOffset
			// 
			this.numericUpDownOffset.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.numericUpDownOffset.Location = new System.Drawing.Point(8, 72);
			this.numericUpDownOffset.Maximum = new decimal(new int[] {255, 0, 0, 0});
			this.numericUpDownOffset.Name = "numericUpDownOffset";
			this.numericUpDownOffset.Size = new System.Drawing.Size(96, 24);
			this.numericUpDownOffset.TabIndex = 1;
			// 
			// buttonXSet
			// 
			this.buttonXSet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonXSet.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonXSet.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonXSet.Location = new System.Drawing.Point(8, 112);
			this.buttonXSet.Name = "buttonXSet";
			this.buttonXSet.Size = new System.Drawing.Size(144, 48);
			this.buttonXSet.TabIndex = 2;
			this.buttonXSet.Text = "Set";
			this.buttonXSet.Click += new System.EventHandler(this.buttonXSet_Click);
			// 
			// buttonXCancel
			// 
			this.buttonXCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonXCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonXCancel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonXCancel.Location = new System.Drawing.Point(192, 112);
			this.buttonXCancel.Name = "buttonXCancel";
			this.buttonXCancel.Size = new System.Drawing.Size(144, 48);
			this.buttonXCancel.TabIndex = 3;
			this.buttonXCancel.Text = "Cancel";
			this.buttonXCancel.Click += new System.EventHandler(this.buttonXCancel_Click);
			// 
			// FormDiscSwitchOffset
			// 
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.buttonXCancel;
			this.ClientSize = new System.Drawing.Size(344, 168);
			this.Controls.Add(this.buttonXCancel);
			this.Controls.Add(this.buttonXSet);
			this.Controls.Add(this.numericUpDownOffset);
			this.Controls.Add(this.labelMsg);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormDiscSwitchOffset";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Set Disc Switch Offset";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownOffset)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void buttonXSet_Click(object sender, System.EventArgs e)
		{
			byte[] gpData = new byte[8];
			byte byCheckSum = 0;

			int x;

			gpData[0] = 27;
			gpData[1] = 4;
			gpData[2] = 12;
			// The designer limits the control to 0 through 255, so the decimal value always fits
			// in a byte.
			gpData[3] = (byte)numericUpDownOffset.Value;
			gpData[4] = 0;
			gpData[5] = 0;
			gpData[6] = 0;

			for (x = 0; x < 7; x++)
				byCheckSum += gpData[x];

			gpData[7] = byCheckSum;
			mainForm.WriteBytesToPrinter(gpData, 8);
			// WaitForIdle polls the robot every 250 ms on this thread. The dialog stays open and
			// unresponsive until the robot reports idle.
			mainForm.WaitForIdle();
			this.Close();
		}

		private void buttonXCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
