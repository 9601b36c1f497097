/*
 * Plays and stops sound files through the Windows PlaySound function; callers combine the public
 * flag values into the flags they pass to Play.
 */
using System.Runtime.InteropServices;

namespace _ixvivex.Dominus
{
    public class WSounds
    {
        public int SND_ASYNC = 0x0001;
        public int SND_FILENAME = 0x00020000;
        public int SND_PURGE = 0x0040;

        [DllImport("WinMM.dll")]
        public static extern bool PlaySound(string fname, int Mod, int flag);

        public void Play(string fname, int SoundFlags)
        {
            PlaySound(fname, 0, SoundFlags);
        }

        public void StopPlay()
        {
            // A null sound name with the purge flag stops whatever sound is playing.
            PlaySound(null, 0, SND_PURGE);
        }
    }
}
