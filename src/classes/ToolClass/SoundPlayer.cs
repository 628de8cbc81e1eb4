/*
 * Plays a sound file through the Windows PlaySound API; the public overload always adds the
 * filename flag so the string is read as a path.
 */
using System;
using System.Runtime.InteropServices;

namespace ZMM100UPTOOL.classes
{
    /// <summary>
    /// 播放声音(winmm.dll)
    /// </summary>
    public class SoundPlayer
    {
        [Flags]
        public enum PlaySoundFlags : int
        {
            SND_SYNC = 0x0000,
            SND_ASYNC = 0x0001,
            SND_NODEFAULT = 0x0002,
            SND_LOOP = 0x0008,
            SND_NOSTOP = 0x0010,
            SND_FILENAME = 0x00020000
        }

        [DllImport("winmm.dll", EntryPoint = "PlaySound")]
        private static extern bool PlaySound(string pszSound, IntPtr hmod, PlaySoundFlags fdwSound);

        public static bool PlaySound(string path, PlaySoundFlags flags)
        {
            // No module handle is needed when the sound comes from a file.
            return PlaySound(path, IntPtr.Zero, flags | PlaySoundFlags.SND_FILENAME);
        }
    }
}
