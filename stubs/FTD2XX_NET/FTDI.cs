// Stand-in for FTDI's managed D2XX wrapper (FTD2XX_NET.dll) and for the measuring unit at its far
// end: only the members this program calls. There is no USB device on this machine.
// The environment variable LT_UNIT selects the units: readings files separated by
// Path.PathSeparator, one rack each (serial numbers LTUNIT1, LTUNIT2, ... by position). A readings
// file holds one sample a line, whitespace-separated values in degrees C, one column a channel;
// the columns fix the boards, 8 channels each, at most 13; an optional board-type line and blank
// lines between recordings are described in LtUnit.cs. LT_UNIT unset: no unit is connected.
// Each rack is an emulated unit (LtUnit.cs). Read never blocks; all members are thread-safe.
using System;
using System.Collections.Generic;
using System.IO;

namespace FTD2XX_NET
{
	public class FTDI
	{
		public enum FT_STATUS { FT_OK = 0, FT_INVALID_HANDLE, FT_DEVICE_NOT_FOUND, FT_DEVICE_NOT_OPENED, FT_IO_ERROR, FT_OTHER_ERROR = 17 }

		public class FT_DEVICE_INFO_NODE
		{
			public string SerialNumber;
			public string Description;
		}

		readonly List<LtUnit> units = new List<LtUnit>();
		LtUnit open;

		public FTDI()
		{
			string env = Environment.GetEnvironmentVariable("LT_UNIT");
			if (string.IsNullOrEmpty(env)) return;
			foreach (string f in env.Split(Path.PathSeparator))
				if (f.Length > 0) units.Add(new LtUnit(f, units.Count));
		}

		public FT_STATUS GetNumberOfDevices(ref uint devcount)
		{
			devcount = (uint)units.Count;
			return FT_STATUS.FT_OK;
		}

		public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] devicelist)
		{
			for (int i = 0; i < units.Count && i < devicelist.Length; i++)
				devicelist[i] = new FT_DEVICE_INFO_NODE { SerialNumber = units[i].Serial, Description = "LT-200" };
			return FT_STATUS.FT_OK;
		}

		public FT_STATUS OpenBySerialNumber(string serialnumber)
		{
			lock (units) {
				open = units.Find(u => u.Serial == serialnumber);
				if (open == null) return FT_STATUS.FT_DEVICE_NOT_FOUND;
				open.Opened();
				return FT_STATUS.FT_OK;
			}
		}

		public FT_STATUS Close()
		{
			lock (units) {
				open = null;
				return FT_STATUS.FT_OK;
			}
		}

		public FT_STATUS Write(byte[] dataBuffer, int numBytesToWrite, ref uint numBytesWritten)
		{
			lock (units) {
				numBytesWritten = 0;
				if (open == null) return FT_STATUS.FT_DEVICE_NOT_OPENED;
				open.Write(dataBuffer, Math.Min(numBytesToWrite, dataBuffer.Length));
				numBytesWritten = (uint)numBytesToWrite;
				return FT_STATUS.FT_OK;
			}
		}

		public FT_STATUS Write(byte[] dataBuffer, uint numBytesToWrite, ref uint numBytesWritten)
		{
			return Write(dataBuffer, (int)numBytesToWrite, ref numBytesWritten);
		}

		public FT_STATUS Read(byte[] dataBuffer, uint numBytesToRead, ref uint numBytesRead)
		{
			lock (units) {
				numBytesRead = 0;
				if (open == null) return FT_STATUS.FT_DEVICE_NOT_OPENED;
				numBytesRead = (uint)open.Read(dataBuffer, (int)numBytesToRead);
				return FT_STATUS.FT_OK;
			}
		}

		public FT_STATUS GetRxBytesAvailable(ref uint rxQueue)
		{
			lock (units) {
				rxQueue = 0;
				if (open == null) return FT_STATUS.FT_DEVICE_NOT_OPENED;
				rxQueue = (uint)open.Available();
				return FT_STATUS.FT_OK;
			}
		}
	}
}
