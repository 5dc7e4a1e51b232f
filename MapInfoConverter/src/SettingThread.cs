/*
 * Options handed to a worker: stop event, file name, filter index 1, and text and SQLite flags
 * that start true.
 */
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
namespace MapInfoConverter
{
	public class SettingThread
	{
		internal ManualResetEvent StopEvent;

		internal string FileName;

		internal bool AddText = true;

		internal int FilterIndex = 1;

		internal bool SaveSqlite = true;
	}
}
