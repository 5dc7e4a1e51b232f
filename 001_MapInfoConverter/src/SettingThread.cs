using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
namespace MapInfoConverter
{
	public class SettingThread
	{
		/// <summary>
		/// Null until assigned.
		/// </summary>
		internal ManualResetEvent Ready;

		internal string Status;

		internal bool AutoStart = true;

		internal int Workers = 1;

		internal bool KeepAlive = true;
	}
}
