namespace Appreciative
{
    /// <summary>
    /// A judge's keypad at one device path. USBDeviceHandling flags it readytoRemove when a scan
    /// no longer finds it, and firstimeSetup when it must be set up again.
    /// </summary>
    public class USBDevice
    {
        public string DevicePath;
        public byte DeviceNumber;
        private USBDeviceHandling handling;
        public bool readytoRemove = false;
        public bool AttachedButBroken = false;
        public bool AttachedState = false;
        public bool firstimeSetup = true;

        public USBDevice(string devicePath, USBDeviceHandling _handling, byte deviceNo)
        {
            DevicePath = devicePath;
            handling = _handling;
            DeviceNumber = deviceNo;
        }

        /// <summary>
        /// Sets the keypad up the first time it is seen, or again after it was gone, and says
        /// whether it is attached. A keypad that the last scan did not find is not.
        /// </summary>
        public bool CheckSetup()
        {
            if (readytoRemove)
            {
                return false;
            }
            if (firstimeSetup)
            {
                firstimeSetup = false;
                AttachedButBroken = false;
                AttachedState = true;
            }
            return AttachedState;
        }

        public void Cleanup()
        {
            AttachedState = false;
        }
    }
}
