/*
 * When the type is first used, its static constructor looks for a manifest resource named exactly
 * like the executing assembly's simple name, reads it whole and loads those bytes as another
 * assembly kept in LoadedAssembly.
 */
using System.Windows.Forms;
using System.Reflection;
using System.IO;


using System.Runtime.CompilerServices;
namespace MapInfoConverter.Internal
{
    internal class EmbeddedAssemblyLoader
    {
        private static readonly Assembly LoadedAssembly;

        static EmbeddedAssemblyLoader()
        {
            if (LoadedAssembly != null)
            {
                return;
            }
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            string name = executingAssembly.GetName().Name;
            // If no resource name matches, LoadedAssembly stays null.
            foreach (string text in executingAssembly.GetManifestResourceNames())
            {
                if (name == text)
                {
                    Stream manifestResourceStream = executingAssembly.GetManifestResourceStream(name);
                    byte[] bytes = StreamHelper.ReadAll(manifestResourceStream);
                    // Assembly.Load with a byte array loads from memory, not from a file path.
                    LoadedAssembly = Assembly.Load(bytes);
                    return;
                }
            }
        }
    }
}
