/*
 * Checks how the main form finds the judges' keypads and keeps track of them as they are unplugged
 * and plugged back in. The device list is a text file named by APPRECIATIVE_KEYPADS, with one line
 * per device giving a hardware id, a space and a device path. Plug rewrites that file, and
 * DeviceChange sends the form WM_DEVICECHANGE so that it reads the file again.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Appreciative.Tests
{
    /// <summary>
    /// The judges' keypads as the main form finds them, listed for the native stand-in of setupapi.
    /// </summary>
    public class KeypadTests : AppTest
    {
        /// <summary>
        /// Both keypads share vendor and product ids and differ only in their path; the mouse has
        /// other ids and is not counted.
        /// </summary>
        private const string Keypad1 = @"HID\Vid_04D8&Pid_003F&Rev_0002 \\?\hid#vid_04d8&pid_003f#7&1a2b&0&0000#{4d1e55b2-f16f-11cf-88cb-001111000030}";
        private const string Keypad2 = @"HID\Vid_04D8&Pid_003F&Rev_0002 \\?\hid#vid_04d8&pid_003f#7&3c4d&0&0000#{4d1e55b2-f16f-11cf-88cb-001111000030}";
        private const string Mouse = @"HID\Vid_046D&Pid_C077&Rev_7200 \\?\hid#vid_046d&pid_c077#7&5e6f&0&0000#{4d1e55b2-f16f-11cf-88cb-001111000030}";

        private void Plug(params string[] devices)
        {
            File.WriteAllLines(Path.Combine(Folder, "keypads.txt"), devices);
        }

        private void DeviceChange(int change)
        {
            // 0x8000 is DBT_DEVICEARRIVAL and 0x8004 is DBT_DEVICEREMOVECOMPLETE; the message
            // needs form.Handle, so this works only after StartForm.
            Message message = Message.Create(form.Handle, 0x0219, new IntPtr(change), IntPtr.Zero);
            Call(form, "WndProc", message);
        }

        [Fact]
        public void KeypadsAreFoundNumberedAndKeepTheirPlaceWhenTheyComeAndGo()
        {
            // Must be set before StartForm, which counts the keypads at once; it is process-wide,
            // so it is cleared in finally.
            Environment.SetEnvironmentVariable("APPRECIATIVE_KEYPADS", Path.Combine(Folder, "keypads.txt"));
            try
            {
                Plug(Keypad1, Mouse, Keypad2);
                StartForm();
                USBDeviceHandling keypads = form.usbDevices;
                Assert.Equal(2, keypads.DeviceCount());
                Assert.Equal(Keypad1.Split(' ')[1], keypads.Device(0).DevicePath);
                Assert.Equal(new byte[] { 1, 2 }, new[] { keypads.Device(0).DeviceNumber, keypads.Device(1).DeviceNumber });
                Assert.True(keypads.Device(0).AttachedState && keypads.Device(1).AttachedState);
                Assert.Equal("Keypads attached: 2", Find<Label>(form, "labelKeypads").Text);

                Plug(Mouse, Keypad2);
                DeviceChange(0x8004);
                Assert.Equal(2, keypads.DeviceCount());
                // The unplugged keypad keeps slot 0, marked broken and not attached, and the label
                // counts only attached keypads.
                Assert.False(keypads.Device(0).AttachedState);
                Assert.True(keypads.Device(0).AttachedButBroken);
                Assert.True(keypads.Device(1).AttachedState);
                Assert.Equal("Keypads attached: 1", Find<Label>(form, "labelKeypads").Text);

                Plug(Keypad2, Keypad1);
                DeviceChange(0x8000);
                Assert.Equal(2, keypads.DeviceCount());
                // Listed back in the other order, the first keypad reclaims slot 0 and number 1 by
                // its path and is no longer marked broken.
                Assert.Equal(1, keypads.Device(0).DeviceNumber);
                Assert.True(keypads.Device(0).AttachedState);
                Assert.False(keypads.Device(0).AttachedButBroken);
                Assert.True(keypads.Device(1).AttachedState);
            }
            finally
            {
                Environment.SetEnvironmentVariable("APPRECIATIVE_KEYPADS", null);
            }
        }
    }
}
