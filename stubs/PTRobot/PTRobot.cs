/*
 * Stands in for the robot's API: no robot is attached here. It keeps one robot's state, set when
 * it is created from the environment variables that README lists: the robot type (PTROBOT_TYPE,
 * default 2), its number of drive slots (PTROBOT_SLOTS, default 2), the names of the drives found
 * on the machine (PTROBOT_DRIVES, split at ';', default "Drive D:;Drive E:") and, when
 * PTROBOT_DRIVES_SET is 1, drive n already set at row n-1. Drive n has handle n, the robot handle
 * 1. Each call that changes the robot, or that it refuses, prints one line on standard output, and
 * it is always idle.
 */
using System;

namespace CalibratePublisher
{
	public class PTRobot
	{
		public enum DriveAction { DRIVE_OPEN, DRIVE_CLOSE }
		public enum PTRobotAction { PTACT_REINIT_DRIVES }
		public const uint SYSSTATE_IDLE = 0;

		public struct PTDriveInfo
		{
			public string tszDriveName;
		}

		public class PTRobotInfo
		{
			public uint dwRobotType;
			public uint dwNumDrives;
			/// <summary>
			/// The drive handle set at each row of the robot (0 top, 1 bottom), 0 where unset.
			/// </summary>
			public uint[] hRoboticDrives;
		}

		public struct PTRobotStatus
		{
			public uint dwSystemState;
		}

		private uint dwRobotType;
		private string[] driveNames;
		private bool[] fTrayOpen;
		private uint[] hRoboticDrives;

		public PTRobot()
		{
			dwRobotType = Convert.ToUInt32(Environment.GetEnvironmentVariable("PTROBOT_TYPE") ?? "2");
			hRoboticDrives = new uint[Convert.ToUInt32(Environment.GetEnvironmentVariable("PTROBOT_SLOTS") ?? "2")];
			driveNames = (Environment.GetEnvironmentVariable("PTROBOT_DRIVES") ?? "Drive D:;Drive E:").Split(';');
			fTrayOpen = new bool[driveNames.Length];
			if (Environment.GetEnvironmentVariable("PTROBOT_DRIVES_SET") == "1")
				for (uint x = 0; x < hRoboticDrives.Length && x < driveNames.Length; x++)
					hRoboticDrives[x] = x + 1;
		}

		public void EnumRobots(uint[] hRobots, ref uint dwNumRobots)
		{
			hRobots[0] = 1;
			dwNumRobots = 1;
		}

		public void EnumDrives(uint[] hDrives, ref uint dwNumDrives)
		{
			for (dwNumDrives = 0; dwNumDrives < driveNames.Length && dwNumDrives < hDrives.Length; dwNumDrives++)
				hDrives[dwNumDrives] = dwNumDrives + 1;
		}

		public void GetRobotInfo(uint hRobot, ref PTRobotInfo info)
		{
			info.dwRobotType = dwRobotType;
			info.dwNumDrives = (uint)hRoboticDrives.Length;
			info.hRoboticDrives = (uint[])hRoboticDrives.Clone();
		}

		public void GetRobotStatus(uint hRobot, ref PTRobotStatus status)
		{
			status.dwSystemState = SYSSTATE_IDLE;
		}

		public void GetDriveInfo(uint hDrive, ref PTDriveInfo info)
		{
			info.tszDriveName = driveNames[hDrive - 1];
		}

		public void OpenCloseDrive(uint hDrive, DriveAction action)
		{
			fTrayOpen[hDrive - 1] = (action == DriveAction.DRIVE_OPEN);
			Console.WriteLine("drive {0} \"{1}\" tray {2}", hDrive, driveNames[hDrive - 1], fTrayOpen[hDrive - 1] ? "opened" : "closed");
		}

		/// <summary>
		/// Places the drive at the row, which then holds no other drive. A drive or row that the
		/// robot doesn't have is refused and leaves it as it is.
		/// </summary>
		public void SetRoboticDrive(uint hRobot, uint hDrive, uint column, uint row)
		{
			if (hDrive == 0 || hDrive > driveNames.Length || row >= hRoboticDrives.Length)
			{
				Console.WriteLine("drive {0} at row {1} refused", hDrive, row);
				return;
			}
			int x = Array.IndexOf(hRoboticDrives, hDrive);
			if (x >= 0)
				hRoboticDrives[x] = 0;
			hRoboticDrives[row] = hDrive;
			Console.WriteLine("drive {0} \"{1}\" placed at column {2} row {3}", hDrive, driveNames[hDrive - 1], column, row);
		}

		public void SystemAction(uint hRobot, uint action)
		{
			if (action == (uint)PTRobotAction.PTACT_REINIT_DRIVES)
			{
				Array.Clear(hRoboticDrives, 0, hRoboticDrives.Length);
				Console.WriteLine("drives reinitialised");
			}
		}
	}
}
