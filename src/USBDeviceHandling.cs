using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Appreciative
{
	/// <summary>
	/// Keeps one USBDevice per matching device path found under InterfaceClassGuid. It rescans on
	/// device-change messages and marks devices that have gone instead of removing them.
	/// </summary>
	public class USBDeviceHandling
	{
		#region Constants

		internal const uint DIGCF_PRESENT = 0x02;
		internal const uint DIGCF_DEVICEINTERFACE = 0x10;

		internal const Int16 FILE_ATTRIBUTE_NORMAL = 0x80;
		internal const Int16 INVALID_HANDLE_VALUE = -1;
		internal const uint GENERIC_READ = 0x80000000;
		internal const uint GENERIC_WRITE = 0x40000000;
		internal const uint CREATE_NEW = 1;
		internal const uint CREATE_ALWAYS = 2;
		internal const uint OPEN_EXISTING = 3;

		// Friendly names for PInvoke.
		internal const uint FILE_SHARE_READ = 0x00000001;
		internal const uint FILE_SHARE_WRITE = 0x00000002;

		internal const uint WM_DEVICECHANGE = 0x0219;
		internal const uint DBT_DEVICEARRIVAL = 0x8000;
		internal const uint DBT_DEVICEREMOVEPENDING = 0x8003;
		internal const uint DBT_DEVICEREMOVECOMPLETE = 0x8004;
		internal const uint DBT_CONFIGCHANGED = 0x18;
		internal const uint DBT_DEVNODES_CHANGED = 0x0007;

		internal const uint DBT_DEVTYP_DEVICEINTERFACE = 5;
		internal const uint DEVICE_NOTIFY_WINDOW_HANDLE = 0;

		internal const uint ERROR_SUCCESS = 0;
		internal const uint ERROR_NO_MORE_ITEMS = 259;
		internal const uint SPDRP_HARDWAREID = 1;

		#endregion

		#region Structures

		internal struct DEV_BROADCAST_DEVICEINTERFACE
		{
			internal UInt32 dbcc_size;
			internal UInt32 dbcc_devicetype;
			internal UInt32 dbcc_reserved;
			internal Guid dbcc_classguid;
			internal char[] dbcc_name; // Actual length may be longer
		}

		internal struct SP_DEVICE_INTERFACE_DATA
		{
			internal uint cbSize;
			internal Guid InterfaceClassGuid;
			internal uint Flags;
			internal IntPtr Reserved;
		}

		internal struct SP_DEVICE_INTERFACE_DETAIL_DATA
		{
			// The size of cbSize varies depending on the platform. Code that requires the size value takes this into account.
			internal uint cbSize;
			// DevicePath must be declared as an array of characters large enough for one Unicode character (for the terminating null character).
			// The actual length of the DevicePath string might be longer.
			internal char[] DevicePath;
		}

		internal struct SP_DEVINFO_DATA
		{
			internal uint cbSize;
			internal Guid ClassGuid;
			internal uint DevInst;
			internal IntPtr Reserved;
		}

		#endregion

		#region DLLs

		[DllImport(@"setupapi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		///<summary>
		///Returns a device information set that contains all devices of a specified class.
		///</summary>
		///<returns>
		///SetupDiGetClassDevs returns a handle to a device information set that contains requested device information elements for a local machine.
		///</returns>
		///<param name="ClassGuid">
		///GUID for a device setup class or a device interface class.
		///</param>
		///<param name="Enumerator">
		///A pointer to a NULL-terminated string that specifies:
		///
		/// An identifier (ID) of a Plug and Play (PnP) enumerator. This might be a bus enumerator, such as PCI or USB. The caller-supplied
		/// filter (ClassGuid parameter) selects a group of related devices that are enumerated by the specified PnP enumerator.
		/// 
		/// An ID of a PnP device. The caller-supplied filter (ClassGuid parameter) selects device information elements representing devices
		/// that are compatible with the device specified by this ID. Device information elements for all other devices are known to not be
		/// compatible with this device and are therefore omitted from the device information set.
		/// 
		/// Depending on the ClassGuid specified in the filter, Enumerator can be NULL. If ClassGuid is NULL, the length of Enumerator must
		/// be greater than zero; the operating system does a deviceless registry branch enumeration over the key HKLM\System\CCS\Enum\Root.
		/// 
		///</param>
		///<param name="hwndParent">
		///Reserved; must be NULL.
		///</param>
		///<param name="Flags">
		///A variable of type DWORD that specifies control options that filter the device information elements that are added to the device
		///information set. This parameter can be a bitwise OR of zero or more of the following flags. 
		///
		/// DIGCF_ALLCLASSES 
		/// 
		///Return a list of installed devices for all device setup classes or all device interface classes.
		/// 
		/// 
		/// DIGCF_DEFAULT 
		/// 
		///Return only the device that is associated with the system default device interface, if one is set, for the specified device interface
		///classes. 
		/// 
		/// 
		/// DIGCF_DEVICEINTERFACE 
		/// 
		///Return devices that support device interfaces for the specified device interface classes. This flag must be set in the Flags
		///parameter if the Enumerator parameter specifies a device instance ID. 
		/// 
		/// 
		/// DIGCF_INTERFACEDEVICE 
		/// Windows XP and later:   
		///This flag is provided for compatibility with Windows 2000. New applications should use DIGCF_DEVICEINTERFACE.
		/// 
		/// 
		/// DIGCF_NOSELECT 
		/// Windows XP and later:   
		///Return only devices that are currently present in a system.
		/// 
		/// 
		/// DIGCF_PRESENT 
		/// 
		///Return only devices that are currently present in a system. 
		/// 
		/// 
		/// DIGCF_PROFILE 
		/// 
		///Return only devices that are a part of the current hardware profile.
		/// 
		///
		///</param>
		internal static extern IntPtr SetupDiGetClassDevs(
			ref Guid ClassGuid,
			IntPtr Enumerator,
			IntPtr hwndParent,
			uint Flags
		);

		[DllImport(@"setupapi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		internal static extern bool SetupDiEnumDeviceInterfaces(
			IntPtr DeviceInfoSet,
			IntPtr DeviceInfoData,
			ref Guid InterfaceClassGuid,
			uint MemberIndex,
			ref SP_DEVICE_INTERFACE_DATA DeviceInterfaceData
		);

		[DllImport("setupapi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		internal static extern bool SetupDiDestroyDeviceInfoList(
			IntPtr DeviceInfoSet
		);

		[DllImport(@"setupapi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		///<summary>
		///SetupDiEnumDeviceInfo returns a SP_DEVINFO_DATA structure that specifies a device information element in a device information set.
		///</summary>
		///<returns>
		///SetupDiEnumDeviceInfo returns TRUE if the function completed without error. If the function completed with an
		///error, FALSE is returned and the error code for the failure can be retrieved by calling GetLastError.
		///</returns>
		///<param name="DeviceInfoSet">
		/// A handle to the device information set for which to return an SP_DEVINFO_DATA structure that represents a device
		/// information element.
		///</param>
		///<param name="MemberIndex">
		/// A zero-based index of the device information element to retrieve.
		/// Callers should increment this member on successive calls to enumerate all the device information elements in the device information set, until the function fails and GetLastError returns ERROR_NO_MORE_ITEMS.
		///</param>
		///<param name="DeviceInterfaceData">
		/// A pointer to an SP_DEVINFO_DATA structure to receive information about an enumerated device information element.
		/// cbSize must be set to sizeof(SP_DEVINFO_DATA) before calling this function.
		///</param>
		internal static extern bool SetupDiEnumDeviceInfo(
			IntPtr DeviceInfoSet,
			uint MemberIndex,
			ref SP_DEVINFO_DATA DeviceInterfaceData
		);

		[DllImport(@"setupapi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		///<summary>
		///Retrieves a specified Plug and Play device property.
		///</summary>
		///<returns>
		///If the function succeeds, the return value is nonzero.
		///
		///If the function fails, the return value is zero. For extended error information,
		///call GetLastError.If the error code is ERROR_INSUFFICIENT_BUFFER, the RequiredSize
		///variable has been updated with the required buffer size. For more information,
		///see Remarks.
		///</returns>
		///<param name="DeviceInfoSet">
		/// Handle to the device information set that contains the interface and its underlying device.
		///</param>
		///<param name="DeviceInfoData">Pointer to an SP_DEVINFO_DATA structure that defines the device instance.</param>
		///<param name="Property">Device property to be retrieved. See Remarks for more information.</param>
		///<param name="PropertyRegDataType">A pointer to a variable that receives the registry data type.</param>
		///<param name="PropertyBuffer">
		/// Pointer to a buffer that receives the requested device property. If this parameter is set to NULL, the function ignores the PropertyBufferSize parameter and returns the required buffer size in the RequiredSize parameter.
		///</param>
		///<param name="PropertyBufferSize">Size of the PropertyBuffer buffer, in bytes.</param>
		///<param name="RequiredSize">
		/// Pointer to a variable that receives the required size of the PropertyBuffer buffer, in bytes. For more information, see Remarks.
		///</param>
		internal static extern bool SetupDiGetDeviceRegistryProperty(
			IntPtr DeviceInfoSet,
			ref SP_DEVINFO_DATA DeviceInfoData,
			uint Property,
			ref uint PropertyRegDataType,
			IntPtr PropertyBuffer,
			uint PropertyBufferSize,
			ref uint RequiredSize
		);

		[DllImport(@"setupapi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		internal static extern bool SetupDiGetDeviceInterfaceDetail(
			IntPtr DeviceInfoSet,
			ref SP_DEVICE_INTERFACE_DATA DeviceInterfaceData,
			IntPtr DeviceInterfaceDetailData,
			uint DeviceInterfaceDetailDataSize,
			ref uint RequiredSize,
			IntPtr DeviceInfoData
		);

		[DllImport(@"setupapi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		internal static extern bool SetupDiGetDeviceInterfaceDetail(
			IntPtr DeviceInfoSet,
			ref SP_DEVICE_INTERFACE_DATA DeviceInterfaceData,
			IntPtr DeviceInterfaceDetailData,
			uint DeviceInterfaceDetailDataSize,
			IntPtr RequiredSize,
			IntPtr DeviceInfoData
		);

		[DllImport(@"user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		internal static extern IntPtr RegisterDeviceNotification(
			IntPtr hRecipient,
			IntPtr NotificationFilter,
			uint Flags
		);

		[DllImport(@"Kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		private static extern Microsoft.Win32.SafeHandles.SafeFileHandle CreateFile(
			string lpFileName,
			uint dwDesiredAccess,
			uint dwShareMode,
			IntPtr lpSecurityAttributes,
			uint dwCreationDisposition,
			uint dwFlagsAndAttributes,
			IntPtr hTemplateFile
		);

		[DllImport(@"Kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		private static extern bool WriteFile(
			Microsoft.Win32.SafeHandles.SafeFileHandle hFile,
			byte[] lpBuffer,
			uint nNumberOfBytesToWrite,
			ref uint lpNumberOfBytesWritten,
			IntPtr lpOverlapped
		);

		[DllImport(@"Kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		private static extern bool ReadFile(
			Microsoft.Win32.SafeHandles.SafeFileHandle hFile,
			IntPtr lpBuffer,
			uint nNumberOfBytesToRead,
			ref uint lpNumberOfBytesRead,
			IntPtr lpOverlapped

		);

		/// <summary>
		/// The same GUID filters the notifications and the enumeration, so both must stay the same
		/// value.
		/// </summary>
		private Guid InterfaceClassGuid = new Guid(0x4D1E55B2, 0xF16F, 0x11CF, 0x88, 0xCB, 0x00, 0x11, 0x11, 0x00, 0x00, 0x30);
		/// <summary>
		/// Built from the VID and PID app settings. VID 04D8 and PID 003F give
		/// "Vid_04D8&amp;Pid_003F".
		/// </summary>
		private string DeviceIDToFind = "Vid_" + System.Configuration.ConfigurationManager.AppSettings["VID"] + "&Pid_" + System.Configuration.ConfigurationManager.AppSettings["PID"];
		private System.ComponentModel.BackgroundWorker ReadWriteThread = new System.ComponentModel.BackgroundWorker();
		private string fullDevicePath = null;

		public Form1 form;

		private Form1.DeviceRemovedEventHandler _deviceChanged;

		private List<USBDevice> devices = new List<USBDevice>();


		#endregion


		#region Public Methods

		/// <summary>
		/// Registers for notifications, then runs an initial scan at once so devices already
		/// attached are set up.
		/// </summary>
		public USBDeviceHandling(Form1 _form, Form1.DeviceRemovedEventHandler deviceChanged)
		{
			form = _form;
			_deviceChanged = deviceChanged;

			// Register to receive device change notifications (for device insertion and removal).

			DEV_BROADCAST_DEVICEINTERFACE DBDeviceInterface = new DEV_BROADCAST_DEVICEINTERFACE();
			// Only interface notifications for InterfaceClassGuid are requested.
			DBDeviceInterface.dbcc_devicetype = DBT_DEVTYP_DEVICEINTERFACE;
			DBDeviceInterface.dbcc_size = (uint)Marshal.SizeOf(DBDeviceInterface);
			DBDeviceInterface.dbcc_reserved = 0;
			DBDeviceInterface.dbcc_classguid = InterfaceClassGuid;

			IntPtr devBroadcastDeviceInterfacePointer = Marshal.AllocHGlobal(Marshal.SizeOf(DBDeviceInterface));

			Marshal.StructureToPtr(DBDeviceInterface, devBroadcastDeviceInterfacePointer, false);

			// Notifications are sent to the form's window. The form's handle must exist at this
			// point, and the form has to pass WM_DEVICECHANGE messages on to CheckWindowsMessage.
			IntPtr deviceNotificationPtr = RegisterDeviceNotification(form.Handle, devBroadcastDeviceInterfacePointer, DEVICE_NOTIFY_WINDOW_HANDLE);
			Marshal.FreeHGlobal(devBroadcastDeviceInterfacePointer);

			if (CheckIfPresentAndGetUSBDevicePath())
			{
				for (int i = 0; i < devices.Count; i++)
				{
					Device(i).CheckSetup();
				}
			}
			else
			{
				// ReleaseDevice does not remove entries, so the list keeps its length and indices
				// while this runs.
				for (int i = devices.Count - 1; i > -1; i--)
				{
					ReleaseDevice(i);
				}
			}
		}

		public void CheckWindowsMessage(ref Message m)
		{
			if ((uint)m.Msg == WM_DEVICECHANGE)
			{
				// Only these five events trigger a full rescan. Any other device-change event is
				// ignored.
				if ((uint)m.WParam == DBT_DEVICEARRIVAL || (uint)m.WParam == DBT_DEVICEREMOVEPENDING || (uint)m.WParam == DBT_DEVICEREMOVECOMPLETE || (uint)m.WParam == DBT_CONFIGCHANGED || (uint)m.WParam == DBT_DEVNODES_CHANGED)
				{
					if (CheckIfPresentAndGetUSBDevicePath())
					{
						for (int i = 0; i < devices.Count; i++)
						{
							// A device whose setup check fails is released but stays in the list
							// at the same index.
							if (!Device(i).CheckSetup())
							{
								ReleaseDevice(i);
							}
						}
					}
					else
					{
						for (int i = 0; i < devices.Count; i++)
						{
							ReleaseDevice(i);
						}
					}
				}
			}
		}

		/// <summary>
		/// An index at or past Count gives null, and a negative index throws from the List indexer.
		/// Callers dereference the result directly, so the index must be in range.
		/// </summary>
		public USBDevice Device(int deviceNo)
		{
			if (deviceNo < devices.Count)
				return devices[deviceNo];
			else
				return null;
		}

		public void ReleaseDevice(int deviceNo)
		{
			Device(deviceNo).Cleanup();
		}

		public int DeviceCount()
		{
			return devices.Count;
		}


		public void FlagAlltoRemove()
		{
			for (int i = 0; i < devices.Count; i++)
			{
				Device(i).readytoRemove = true;
			}
		}

		/// <summary>
		/// Entries are never deleted, so indices and device numbers stay stable across scans. A
		/// device that has gone keeps its place and only has its state fields reset.
		/// </summary>
		public void RemoveFlaggedDevices()
		{
			for (int i = devices.Count - 1; i > -1; i--)
			{
				if (Device(i).readytoRemove)
				{
					Device(i).AttachedButBroken = true;
					Device(i).AttachedState = false;
					Device(i).firstimeSetup = true;
				}
			}
		}

		public void CloseWorkerThread()
		{
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Returns true if at least one matching device path was read before the end of the list.
		/// Returns false on any other enumeration error, on a failed detail call, on an exception,
		/// or after 10,000,000 members.
		/// </summary>
		private bool CheckIfPresentAndGetUSBDevicePath()
		{
			try
			{
				uint MemberIndex = 0;
				uint propertyReqSize = 0;
				uint dataType = 0;
				uint propertyReqSize2 = 0;
				uint Length = 0;

				IntPtr propertyValueBuffer = IntPtr.Zero;
				bool MatchFound = false;
				bool result = false;

				uint LastError;
				uint iteration = 0;

				IntPtr detailDataBuffer = IntPtr.Zero;

				// First populate a list of plugged in devices (by specifying "DIGCF_PRESENT"), which are of the specified class GUID. 
				IntPtr DeviceInfoTable = SetupDiGetClassDevs(ref InterfaceClassGuid, IntPtr.Zero, IntPtr.Zero, DIGCF_PRESENT | DIGCF_DEVICEINTERFACE);

				if (DeviceInfoTable != IntPtr.Zero)
				{
					// All listed devices are flagged before enumeration. DeviceAlreadyAdded clears
					// the flag for each path still present, and RemoveFlaggedDevices then acts on
					// the rest. This order must hold, or present devices would be treated as gone.
					FlagAlltoRemove();
					// Each pass destroys the device information set and builds a fresh one, while
					// MemberIndex keeps counting. So pass n reads element n of a new snapshot.
					// Every return path inside the loop destroys the set it holds.
					do
					{
						// First, do a destroy.
						SetupDiDestroyDeviceInfoList(DeviceInfoTable);
						DeviceInfoTable = IntPtr.Zero;

						// Then get a fresh list
						DeviceInfoTable = SetupDiGetClassDevs(ref InterfaceClassGuid, IntPtr.Zero, IntPtr.Zero, DIGCF_PRESENT | DIGCF_DEVICEINTERFACE);


						// Next, get information about the device interface. The device must support the device interface specified by the interfaceClassGuid parameter.
						SP_DEVICE_INTERFACE_DATA DeviceInterfaceData = new SP_DEVICE_INTERFACE_DATA();
						SP_DEVICE_INTERFACE_DETAIL_DATA deviceInterfaceDetailData = new SP_DEVICE_INTERFACE_DETAIL_DATA();
						SP_DEVINFO_DATA deviceInfoData = new SP_DEVINFO_DATA();

						DeviceInterfaceData.cbSize = (uint)Marshal.SizeOf(DeviceInterfaceData);

						if (SetupDiEnumDeviceInterfaces(DeviceInfoTable, IntPtr.Zero, ref InterfaceClassGuid, MemberIndex, ref DeviceInterfaceData))
						{
							// device is still connected
							LastError = (uint)Marshal.GetLastWin32Error();

							if (LastError == ERROR_NO_MORE_ITEMS)
							{
								SetupDiDestroyDeviceInfoList(DeviceInfoTable);
								RemoveFlaggedDevices();
								return result;
							}
						}
						else
						{
							LastError = (uint)Marshal.GetLastWin32Error();

							if (LastError == ERROR_NO_MORE_ITEMS) //Did we reach the end of the list of matching devices in the DeviceInfoTable?
							{
								// ultimately when the device is removed from the system, will hit this condition
								SetupDiDestroyDeviceInfoList(DeviceInfoTable);
								RemoveFlaggedDevices();
								return result;
							}
							else // Else some other kind of unknown error ocurred...
							{
								SetupDiDestroyDeviceInfoList(DeviceInfoTable);
								RemoveFlaggedDevices();
								return false;
							}
						}

						// Now retrieve the hardware ID from the registry.  The hardware ID contains the VID and PID, which we will then 
						// check to see if it is the correct device or not.

						// Initialize an appropriate SP_DEVINFO_DATA structure.  We need this structure for SetupDiGetDeviceRegistryProperty().
						deviceInfoData.cbSize = (uint)Marshal.SizeOf(deviceInfoData);
						SetupDiEnumDeviceInfo(DeviceInfoTable, MemberIndex, ref deviceInfoData);


						// First query for the size of the hardware ID, so we can know how big a buffer to allocate for the data.
						SetupDiGetDeviceRegistryProperty(DeviceInfoTable, ref deviceInfoData, SPDRP_HARDWAREID, ref dataType, IntPtr.Zero, 0, ref propertyReqSize);

						// Second, allocate the appropriate sized buffer and call the function again to read the data.
						propertyValueBuffer = Marshal.AllocHGlobal((int)propertyReqSize);

						SetupDiGetDeviceRegistryProperty(DeviceInfoTable, ref deviceInfoData, SPDRP_HARDWAREID, ref dataType, propertyValueBuffer, propertyReqSize, ref propertyReqSize2);

						// The hardware ID property is a list of null-terminated strings.
						// PtrToStringUni stops at the first null, so only the first entry is
						// compared.
						string DeviceIDFromRegistry = Marshal.PtrToStringUni(propertyValueBuffer); //Make the IntPtr into a useful string variable.

						Marshal.FreeHGlobal(propertyValueBuffer); //No longer need the IntPtr variable, so free up the memory.

						// Force the string into all lowercase.  That way if we compare it to another string, the comparison won't
						// fail just because the characters are different case.
						DeviceIDFromRegistry = DeviceIDFromRegistry.ToLowerInvariant();
						DeviceIDToFind = DeviceIDToFind.ToLowerInvariant();

						// Both sides are lowercase, so the match ignores case. Contains is used
						// because the registry ID holds more than the VID/PID pair. With VID 04D8
						// and PID 003F the text searched for is "vid_04d8&pid_003f".
						MatchFound = DeviceIDFromRegistry.Contains(DeviceIDToFind);

						if (MatchFound)
						{
							deviceInterfaceDetailData.cbSize = (uint)Marshal.SizeOf(deviceInterfaceDetailData);

							// First query for the size of the interface detail data, so we can know how big a buffer to allocate for the data.
							// Second, allocate the appropriate sized buffer and call the function again to read the data.
							SetupDiGetDeviceInterfaceDetail(DeviceInfoTable, ref DeviceInterfaceData, IntPtr.Zero, 0, ref Length, IntPtr.Zero);
							detailDataBuffer = Marshal.AllocHGlobal((int)Length);

							// Now call it with the correct buffer size.
							deviceInterfaceDetailData.cbSize = (uint)(IntPtr.Size == 8 ? 8 : 6);
							// The cbSize written into the buffer must be the native fixed-part
							// size, a 4-byte DWORD plus one 2-byte char, packed to 6 in a 32-bit
							// process and padded to 8 in a 64-bit one, and not the managed struct
							// size computed earlier. The API checks this value against the layout
							// it expects.
							Marshal.StructureToPtr(deviceInterfaceDetailData, detailDataBuffer, false);

							if (SetupDiGetDeviceInterfaceDetail(DeviceInfoTable, ref DeviceInterfaceData, detailDataBuffer, Length, IntPtr.Zero, IntPtr.Zero))
							{
								// Now the last step, which is to obtain the device path we will need this for CreateFile().
								IntPtr pDevicePathName;
								unchecked
								{
									// DevicePath starts 4 bytes into the buffer, right after the
									// DWORD cbSize, so reading a Unicode string from there yields
									// the device path that is later stored in each USBDevice.
									pDevicePathName = (IntPtr) (detailDataBuffer.ToInt64() + 4); // 4 bytes offset for cbSize parameter
								}
								fullDevicePath = Marshal.PtrToStringUni(pDevicePathName);
								SetupDiDestroyDeviceInfoList(DeviceInfoTable);
								Marshal.FreeHGlobal(detailDataBuffer); //We just need the device path string now, so free the buffer.

								if (!DeviceAlreadyAdded(fullDevicePath))
								{
									// Device numbers start at 1. With two devices already listed,
									// the new one gets 3.
									byte nextdeviceno = (byte) (devices.Count + 1);

									devices.Add(new USBDevice(fullDevicePath, this, nextdeviceno));
								}
								// result stays true through later non-matching members and is
								// returned when the end of the list is reached.
								result = true;
							}
							else
							{
								// broken
								LastError = (uint)Marshal.GetLastWin32Error();
								SetupDiDestroyDeviceInfoList(DeviceInfoTable);
								Marshal.FreeHGlobal(detailDataBuffer); //We just need the device path string now, so free the buffer.
								RemoveFlaggedDevices();
								return false;
							}

						}

						MemberIndex++;
						iteration++;

					} while (iteration != 10000000);

					// Reached only after 10,000,000 members without an end-of-list result.
					result = false;
				}
				RemoveFlaggedDevices();
				return result;
			}
			catch
			{
				// This path skips RemoveFlaggedDevices, so flags set by FlagAlltoRemove stay set
				// until the next scan.
				return false;
			}
		}

		/// <summary>
		/// This has a side effect: on a match it clears readytoRemove, which keeps that device out
		/// of RemoveFlaggedDevices. Paths are compared with exact, case-sensitive equality.
		/// </summary>
		private bool DeviceAlreadyAdded(string fullDevicePath)
		{
			bool Exists = false;
			for (int i = 0; i < devices.Count; i++)
			{
				if (Device(i).DevicePath == fullDevicePath)
				{
					Device(i).readytoRemove = false;
					Exists = true;
					break;
				}
			}
			return Exists;

		}

		#endregion
	}
}
