// Stand-in for FTDI's managed D2XX wrapper (FTD2XX_NET.dll): only the members this program calls.
// There is no USB device on this machine; behind this class sits an emulated measuring unit.
using System;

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

		public FT_STATUS GetNumberOfDevices(ref uint devcount)
		{
			devcount = 0;
			return FT_STATUS.FT_OK;
		}

		public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] devicelist)
		{
			return FT_STATUS.FT_OK;
		}

		public FT_STATUS OpenBySerialNumber(string serialnumber)
		{
			return FT_STATUS.FT_DEVICE_NOT_FOUND;
		}

		public FT_STATUS Close()
		{
			return FT_STATUS.FT_OK;
		}

		public FT_STATUS Write(byte[] dataBuffer, int numBytesToWrite, ref uint numBytesWritten)
		{
			numBytesWritten = 0;
			return FT_STATUS.FT_DEVICE_NOT_OPENED;
		}

		public FT_STATUS Write(byte[] dataBuffer, uint numBytesToWrite, ref uint numBytesWritten)
		{
			return Write(dataBuffer, (int)numBytesToWrite, ref numBytesWritten);
		}

		public FT_STATUS Read(byte[] dataBuffer, uint numBytesToRead, ref uint numBytesRead)
		{
			numBytesRead = 0;
			return FT_STATUS.FT_DEVICE_NOT_OPENED;
		}

		public FT_STATUS GetRxBytesAvailable(ref uint rxQueue)
		{
			rxQueue = 0;
			return FT_STATUS.FT_DEVICE_NOT_OPENED;
		}
	}
}
