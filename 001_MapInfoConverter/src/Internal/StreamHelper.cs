using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace MapInfoConverter.Internal
{
	/// <summary>
	/// Instances carry no state; the constructor does nothing.
	/// </summary>
	internal class StreamHelper
	{
		public StreamHelper()
		{
		}
	}
}
