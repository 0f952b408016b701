/*
 * Static P/Invoke wrappers around three wininet.dll calls that check, attempt and hang up the
 * machine's internet connection. Only IsConnectedToInternet reports a real result; the other two
 * discard the native return value and always return true.
 */
using System.Runtime.InteropServices;

namespace CalvaTix
{
	/// <summary>
	/// Summary description for QNet.
	/// </summary>
	public class QNet
	{
        [DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(out int Description, int ReservedValue);
        [DllImport("wininet.dll")]
        private extern static int InternetAttemptConnect(int dwReserved);
        [DllImport("wininet.dll")]
        private extern static int InternetAutodialHangup(int dwReserved);
  
      
        public static bool IsConnectedToInternet() 
		{
            int Desc;
            // The connection-state flags written to Desc are discarded.
            return InternetGetConnectedState(out Desc, 0);
        }

        public static bool ConnectToInternet()
        {
            InternetAttemptConnect(0);
            return true;
        }

        public static bool DisconnectFromInternet()
        {
            InternetAutodialHangup(0);
            return true;
        }

	}
}
