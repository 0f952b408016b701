using System.Diagnostics;
using System.IO;

namespace CoreLib.Class
{
    /// <summary>
    /// Plays an mp3 file through Debian's mpg123 (its default audio output), in the background;
    /// Play(true) repeats it until Close.
    /// </summary>
    public class Mp3Player
    {
        private string file;
        private Process player;

        public void Open(string file)
        {
            this.file = file.Replace('\\', Path.DirectorySeparatorChar);
        }

        public void Play(bool loop)
        {
            ProcessStartInfo psi = new ProcessStartInfo("mpg123", (loop ? "--loop -1 " : "") + "-q \"" + file + "\"");
            psi.UseShellExecute = false;
            psi.CreateNoWindow = true;
            player = Process.Start(psi);
        }

        public void Close()
        {
            if (player != null && !player.HasExited) player.Kill();
            player = null;
        }
    }
}
