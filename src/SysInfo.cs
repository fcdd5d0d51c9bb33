using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic.Devices;

namespace EvlaDor
{
	/// <summary>
	/// System information of this computer, sent with the registration and printed on its sheet.
	/// </summary>
	public class SysInfo
	{
		/// <summary>
		/// Answers "WinVer", "Processor", "Memory", "Drives" or "Graphics"; any other key gives "".
		/// Processor items end with ';', drives and screens are separated by ';'.
		/// </summary>
		public string GetInfo(string strKey)
		{
			string strInfo = "";
			switch (strKey)
			{
				case "WinVer":
					strInfo = Environment.OSVersion.ToString();
					break;
				case "Processor":
					string strProcessor = Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER");
					if (strProcessor == null)
					{
						strProcessor = Environment.Is64BitOperatingSystem ? "64-bit processor" : "32-bit processor";
					}
					for (int iK = 0; iK < Environment.ProcessorCount; iK++)
					{
						strInfo += "CPU" + iK + ": " + strProcessor + "; ";
					}
					break;
				case "Memory":
					strInfo = (new ComputerInfo().TotalPhysicalMemory / (1024 * 1024)) + " MB";
					break;
				case "Drives":
					foreach (DriveInfo drive in DriveInfo.GetDrives())
					{
						if (drive.IsReady)
						{
							strInfo += (strInfo.Length > 0 ? ";" : "") + drive.Name + " " + (drive.TotalSize / (1024 * 1024)) + " MB";
						}
					}
					break;
				case "Graphics":
					foreach (Screen screen in Screen.AllScreens)
					{
						strInfo += (strInfo.Length > 0 ? ";" : "") + screen.DeviceName + " " + screen.Bounds.Width + "x" + screen.Bounds.Height + ", " + screen.BitsPerPixel + " bit";
					}
					break;
			}
			return strInfo;
		}
	}
}
