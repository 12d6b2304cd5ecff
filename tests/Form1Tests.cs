/*
 * Tests of what the user does in the main window, each through Form1 as Program builds it, with
 * the robot stand-in from stubs/ and the printer file that App.config names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalibratePublisher.Tests
{
	/// <summary>
	/// xUnit builds a new instance for each test and calls Dispose after it, so each test gets its
	/// own form, output capture, notices and timer.
	/// </summary>
	public class Form1Tests : IDisposable
	{
		private Form1 form;
		private StringWriter robotOutput = new StringWriter();
		private List<string> notices = new List<string>();
		private DialogResult reply = DialogResult.OK;
		/// <summary>
		/// A Windows Forms timer ticks only while a message loop runs on this thread, such as a
		/// modal box's loop, which is when Answer needs it.
		/// </summary>
		private Timer timer = new Timer();

		public Form1Tests()
		{
			// WriteBytesToPrinter appends, so deleting the file leaves Printed with only the bytes
			// this test writes.
			File.Delete("printer.out");
			Console.SetOut(robotOutput);
		}

		public void Dispose()
		{
			timer.Dispose();
			if (form != null)
				form.Dispose();
		}

		private static void Robot(string type, string drives, string set)
		{
			Environment.SetEnvironmentVariable("PTROBOT_TYPE", type);
			Environment.SetEnvironmentVariable("PTROBOT_SLOTS", "2");
			Environment.SetEnvironmentVariable("PTROBOT_DRIVES", drives);
			Environment.SetEnvironmentVariable("PTROBOT_DRIVES_SET", set);
		}

		/// <summary>
		/// The environment must be set before Form1 is built, because its PTRobot field reads it in
		/// its constructor. Show is needed because a control's Visible reads false while its form
		/// is hidden.
		/// </summary>
		private void Start(string type = "2", string drives = "Drive D:;Drive E:", string set = "0")
		{
			if (form != null)
				form.Dispose();
			Robot(type, drives, set);
			form = new Form1();
			form.Show();
		}

		/// <summary>
		/// Searches all descendants and takes the first match, throwing if there is none. Passing a
		/// panel as parent tells apart the two buttonXResetDriveLocations, one in each panel.
		/// </summary>
		private T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true)[0];
		}

		private void Click(Control parent, string name)
		{
			Find<Button>(parent, name).PerformClick();
		}

		private byte[] Printed()
		{
			return File.Exists("printer.out") ? File.ReadAllBytes("printer.out") : new byte[0];
		}

		/// <summary>
		/// Re-enumerates the robot because myRobotInfo holds a copy of the positions made at the
		/// last EnumRobots. This also refreshes both panels.
		/// </summary>
		private uint[] SavedPositions()
		{
			form.EnumRobots();
			return form.myRobotInfo.hRoboticDrives;
		}

		/// <summary>
		/// Until the test ends, answers each box or dialog that opens over the main window: notes its
		/// text, then hands it to answer (by default, closes it with reply).
		/// </summary>
		private void Answer(Action<Form> answer = null)
		{
			HashSet<Form> answered = new HashSet<Form>();
			timer.Interval = 100;
			// Each call adds another handler, so each test calls Answer at most once.
			timer.Tick += delegate
			{
				// A box stays in OpenForms over several ticks until its loop ends, and the set's
				// Add keeps it from being answered twice. ToArray copies the list first, because
				// answering can close forms.
				foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !(f is Form1) && answered.Add(f)).ToArray())
				{
					// Uses the private msgbox_text field where the box has one, and falls back to
					// the window title otherwise.
					FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
					notices.Add(text != null ? (string)text.GetValue(box) : box.Text);
					if (answer != null)
						answer(box);
					else
						box.DialogResult = reply;
				}
			};
			timer.Start();
		}

		[Fact]
		public void StartShowsBothPanelsWithTheirTextsAfterEnumeratingTheRobot()
		{
			Start();

			Assert.Equal(1u, form.hRobots[0]);
			Assert.Equal(2u, form.dwDrives);
			Assert.Equal("Select Drive Positions", Find<Label>(form, "labelTitle").Text);
			Assert.Equal("Top Recorder is Open", Find<Button>(form, "buttonXTopRecorderOpen").Text);
			Assert.Equal("Calibrate last Disc", Find<Button>(form, "buttonXLastDiscCAL").Text);
			Assert.Equal("Set Disc Switch Offset", Find<Button>(form, "buttonXDiscSwitchOffset").Text);
		}

		[Fact]
		public void SetupDrivesSwitchClosesTheWindowOnceTheDrivesAreSaved()
		{
			Robot("2", "Drive D:;Drive E:", "0");
			bool stillOpen = false;
			timer.Interval = 100;
			timer.Tick += delegate
			{
				timer.Stop();
				Form started = Application.OpenForms[0];
				Click(started, "buttonXTopRecorderOpen");
				stillOpen = !started.IsDisposed;
				started.Close();
			};
			timer.Start();

			// Runs Main with the switch. Application.Run blocks, and the tick fires inside its
			// loop.
			typeof(Form1).Assembly.EntryPoint.Invoke(null, new object[] { new string[] { "-setupdrives" } });

			Assert.Contains("drive 2 \"Drive E:\" placed at column 0 row 1", robotOutput.ToString());
			// Saving already disposed the window before started.Close ran. That Close call only
			// makes sure Run returns.
			Assert.False(stillOpen);
		}

		[Fact]
		public void FinishedViewShowsOnlyTheResetWhichAsksForThePositionsAgain()
		{
			Start(set: "1");
			Assert.Equal("The drive positions are set.", Find<Label>(form, "labelTitle").Text);
			Assert.False(Find<Panel>(form, "panelExSimpleChoice").Visible);
			Assert.False(Find<Panel>(form, "panelExComplexChoice").Visible);

			Click(Find<RecorderSelection>(form, "recorderSelection1"), "buttonXResetDriveLocations");

			Assert.Contains("drives reinitialised", robotOutput.ToString());
			Assert.True(form.fSelectDrives);
			Assert.True(Find<Panel>(form, "panelExSimpleChoice").Visible);
			Assert.Equal("Select Drive Positions", Find<Label>(form, "labelTitle").Text);
		}

		[Fact]
		public void SimpleChoiceOpensDriveOneAndTopOrBottomSavesBothDrives()
		{
			Start();
			Assert.True(Find<Panel>(form, "panelExSimpleChoice").Visible);
			// The simple choice starts with drive 1's tray open and drive 2's closed.
			Assert.Contains("drive 1 \"Drive D:\" tray opened" + Environment.NewLine + "drive 2 \"Drive E:\" tray closed", robotOutput.ToString());

			Click(form, "buttonXTopRecorderOpen");
			Assert.Equal(new uint[] { 1, 2 }, SavedPositions());
			Assert.False(form.fSelectDrives);

			Start();
			Click(form, "buttonXBotRecorderOpen");
			Assert.Equal(new uint[] { 2, 1 }, SavedPositions());

			Start(drives: "Drive D:");
			Click(form, "buttonXTopRecorderOpen");
			// With one drive, Top saves row 0 and leaves row 1 empty, without a refused placement.
			Assert.Equal(new uint[] { 1, 0 }, SavedPositions());
			Assert.DoesNotContain("refused", robotOutput.ToString());
		}

		[Fact]
		public void PerDriveChoiceNamesEachDriveAndSetSavesTheChosenRows()
		{
			Start(drives: "Drive D:;Drive E:;Drive F:");
			Assert.True(Find<Panel>(form, "panelExComplexChoice").Visible);
			Assert.Equal("Drive F:", Find<Label>(form, "labelDrive3").Text);
			Assert.False(Find<Label>(form, "labelDrive4").Visible);

			Click(form, "buttonXOpenClose2");
			// One click opens the tray and then closes it.
			Assert.EndsWith("drive 2 \"Drive E:\" tray opened" + Environment.NewLine + "drive 2 \"Drive E:\" tray closed" + Environment.NewLine, robotOutput.ToString());

			Find<ComboBox>(form, "comboBoxDrive3").SelectedIndex = 1;
			Find<ComboBox>(form, "comboBoxDrive1").SelectedIndex = 2;
			Click(form, "buttonXSetDrives");
			// Index i stands for row i-1, and index 0 for none. Drive 3 at index 1 takes row 0,
			// and drive 1 at index 2 takes row 1, giving { 3, 1 }.
			Assert.Equal(new uint[] { 3, 1 }, SavedPositions());
		}

		[Fact]
		public void PerDriveChoiceGivesEachPositionToOneDriveOnly()
		{
			Start(drives: "Drive D:;Drive E:;Drive F:");
			ComboBox comboBoxDrive1 = Find<ComboBox>(form, "comboBoxDrive1");
			ComboBox comboBoxDrive3 = Find<ComboBox>(form, "comboBoxDrive3");

			comboBoxDrive3.SelectedIndex = 1;
			comboBoxDrive1.SelectedIndex = 1;
			// A drive that picks a row another drive already holds is put back to index 0, and the
			// holder keeps the row.
			Assert.Equal(0, comboBoxDrive1.SelectedIndex);
			comboBoxDrive1.SelectedIndex = 2;
			comboBoxDrive3.SelectedIndex = 2;
			Assert.Equal(0, comboBoxDrive3.SelectedIndex);
			Assert.Equal(2, comboBoxDrive1.SelectedIndex);
		}

		[Fact]
		public void CalibrateLastDiscWarnsByRobotTypeThenWritesItsCommand()
		{
			Start(type: "2");
			Answer();
			Click(form, "buttonXLastDiscCAL");
			// The command is 27, 4, 10 and four zeros. Its checksum is 27+4+10 = 41, which is
			// 0x29.
			Assert.Equal(new byte[] { 0x1B, 0x04, 0x0A, 0x00, 0x00, 0x00, 0x00, 0x29 }, Printed());

			Start(type: "3");
			Click(form, "buttonXLastDiscCAL");
			// The single Answer handler still runs after the restart. Type 2 showed the first
			// message and type 3 the second.
			Assert.Equal(new string[] { form.GetString("fUtilitesIILastDiscMsg"), form.GetString("fUtilitesLastDiscMsg") }, notices);
		}

		[Fact]
		public void RestoreDefaultsWritesItsCommandOnlyOnYes()
		{
			Start();
			Answer();
			reply = DialogResult.No;
			Click(form, "buttonXResetDefaults");
			// Answering No writes nothing.
			Assert.Empty(Printed());

			reply = DialogResult.Yes;
			Click(form, "buttonXResetDefaults");
			// The checksum is 27+4+11 = 42, which is 0x2A. A result box follows the Yes.
			Assert.Equal(new byte[] { 0x1B, 0x04, 0x0B, 0x00, 0x00, 0x00, 0x00, 0x2A }, Printed());
			Assert.Equal(form.GetString("fUtilitesResetDefResultMsg"), notices.Last());
		}

		[Fact]
		public void ResetSystemWritesItsCommandAtOnce()
		{
			Start();
			Click(form, "buttonXResetSystem");
			// No box appears here. The checksum is 27+4+5 = 36, which is 0x24.
			Assert.Equal(new byte[] { 0x1B, 0x04, 0x05, 0x00, 0x00, 0x00, 0x00, 0x24 }, Printed());
		}

		[Fact]
		public void ResetDriveLocationsShowsForTypesTwoAndFiveAndTheDrivePanelFollows()
		{
			foreach (string type in new string[] { "1", "5" })
			{
				Start(type: type);
				Assert.Equal(type == "5", Find<Button>(Find<Utilites>(form, "utilites1"), "buttonXResetDriveLocations").Visible);
			}

			Start(type: "2", drives: "Drive D:;Drive E:;Drive F:", set: "1");
			Click(Find<Utilites>(form, "utilites1"), "buttonXResetDriveLocations");
			Assert.Contains("drives reinitialised", robotOutput.ToString());
			Assert.True(Find<Panel>(form, "panelExComplexChoice").Visible);

			Click(Find<Utilites>(form, "utilites1"), "buttonXResetDriveLocations");
			// The count stays at 3 after a second reset, so refreshing the panel doesn't add items
			// again.
			Assert.Equal(3, Find<ComboBox>(form, "comboBoxDrive1").Items.Count);
		}

		[Fact]
		public void DiscSwitchOffsetDialogWritesTheOffsetOnSetAndNothingOnCancel()
		{
			Start();
			string button = "buttonXCancel";
			// The lambda reads button when each dialog opens, so changing the variable later
			// switches the second round to Set.
			Answer(dialog =>
			{
				Find<NumericUpDown>(dialog, "numericUpDownOffset").Value = 20;
				Click(dialog, button);
			});
			Click(form, "buttonXDiscSwitchOffset");
			Assert.Empty(Printed());

			button = "buttonXSet";
			Click(form, "buttonXDiscSwitchOffset");
			// The offset is 20, so the checksum is 27+4+12+20 = 63, which is 0x3F.
			Assert.Equal(new byte[] { 0x1B, 0x04, 0x0C, 0x14, 0x00, 0x00, 0x00, 0x3F }, Printed());
			// Both rounds note the dialog's title, looked up from the string table.
			Assert.Equal(new string[] { "Set Disc Switch Offset", "Set Disc Switch Offset" }, notices);
		}
	}
}
