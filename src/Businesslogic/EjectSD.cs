using System;
using System.Runtime.InteropServices;

namespace Miritra.Zaltanex.TRI_KA_2.Businesslogic
{
    /// <summary>
    /// Releases the SD card in a card reader so it can be pulled: the volume is locked,
    /// dismounted and its medium ejected through the Windows storage driver. Where that driver is
    /// not there (or the card is in use) the card is not released and false is returned.
    /// </summary>
    internal static class EjectSD
    {
        private const uint GENERIC_READ = 0x80000000;
        private const uint GENERIC_WRITE = 0x40000000;
        private const uint FILE_SHARE_READ_WRITE = 0x3;
        private const uint OPEN_EXISTING = 3;
        private const uint FSCTL_LOCK_VOLUME = 0x00090018;
        private const uint FSCTL_DISMOUNT_VOLUME = 0x00090020;
        private const uint IOCTL_STORAGE_MEDIA_REMOVAL = 0x002D4804;
        private const uint IOCTL_STORAGE_EJECT_MEDIA = 0x002D4808;

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern IntPtr CreateFile(string name, uint access, uint share, IntPtr security, uint creation, uint flags, IntPtr template);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool DeviceIoControl(IntPtr device, uint code, byte[] inBuffer, uint inSize, IntPtr outBuffer, uint outSize, out uint returned, IntPtr overlapped);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr handle);

        public static bool EjectDrive(char driveLetter)
        {
            try
            {
                IntPtr volume = CreateFile(string.Format(@"\\.\{0}:", driveLetter), GENERIC_READ | GENERIC_WRITE, FILE_SHARE_READ_WRITE, IntPtr.Zero, OPEN_EXISTING, 0, IntPtr.Zero);
                if (volume == new IntPtr(-1))
                {
                    return false;
                }
                try
                {
                    // Each step needs the previous one; a card still in use can't be locked.
                    return Control(volume, FSCTL_LOCK_VOLUME, null)
                        && Control(volume, FSCTL_DISMOUNT_VOLUME, null)
                        && Control(volume, IOCTL_STORAGE_MEDIA_REMOVAL, new byte[] { 0 })
                        && Control(volume, IOCTL_STORAGE_EJECT_MEDIA, null);
                }
                finally
                {
                    CloseHandle(volume);
                }
            }
            catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException)
            {
                return false;
            }
        }

        private static bool Control(IntPtr volume, uint code, byte[] input)
        {
            return DeviceIoControl(volume, code, input, input == null ? 0 : (uint)input.Length, IntPtr.Zero, 0, out uint returned, IntPtr.Zero);
        }
    }
}
