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

		/// <summary>
		/// Reads the whole stream into a byte array.
		/// </summary>
		internal static byte[] ReadAll(System.IO.Stream stream)
		{
			System.IO.MemoryStream memory = new System.IO.MemoryStream();
			stream.CopyTo(memory);
			return memory.ToArray();
		}
	}
}
