using System;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace Emby.TV.TsProcessor.Common {
	public static class SocketHelper {
		/// <summary>
		/// Clears the inherit flag on the socket handle so child processes do not hold it open.
		/// The call is kernel32's, so it runs on Windows only; other systems don't pass socket handles on to child processes.
		/// </summary>
		public static void FixSocketHandleInheritance(Socket socket) {
			// Remove inheritance from socket to work around .NET bug Bug 19056 "System.Net.Dns.GetHostAddresses("localhost") results in a socket leak"
			// https://github.com/dotnet/corefx/issues/19056
			// https://bugzilla.xamarin.com/show_bug.cgi?id=43742
			// https://github.com/mono/mono/commit/b956c007973d313ed28be152bfd543038fcd1225
			if (System.OperatingSystem.IsWindows())
				SetHandleInformation(socket.Handle, HANDLE_FLAGS.INHERIT, HANDLE_FLAGS.None);
		}

		[DllImport("kernel32.dll", SetLastError = true)]
		private static extern bool SetHandleInformation(IntPtr hObject, HANDLE_FLAGS dwMask, HANDLE_FLAGS dwFlags);

		[Flags]
		private enum HANDLE_FLAGS : UInt32 {
			None = 0,
			INHERIT = 1,
			PROTECT_FROM_CLOSE = 2
		}
	}
}
