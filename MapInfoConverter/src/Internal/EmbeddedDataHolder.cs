// GetString below is a stand-in for the accessor of the program's hidden string table, which is
// not shipped: it decodes nothing and returns an empty string.
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace MapInfoConverter.Internal
{
	/// <summary>
	/// The resource name is the assembly name written twice, e.g. "Foo" gives "FooFoo".
	/// </summary>
	internal class EmbeddedDataHolder
	{
		internal static readonly byte[] ResourceBytes;

		static EmbeddedDataHolder()
		{
			if (ResourceBytes == null)
			{
				Assembly executingAssembly = Assembly.GetExecutingAssembly();
				Stream manifestResourceStream = executingAssembly.GetManifestResourceStream(executingAssembly.GetName().Name + executingAssembly.GetName().Name);
				// An exception here fails the type initializer, and the type stays unusable for
				// the rest of the process.
				ResourceBytes = StreamHelper.ReadAll(manifestResourceStream);
			}
		}

		internal static string GetString(int n)
		{
			return "";
		}
	}
}
