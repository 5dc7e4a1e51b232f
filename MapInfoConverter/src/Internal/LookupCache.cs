/*
 * Holds two static hashtables, both created empty when the type is first used.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using MapInfoConverter;

namespace MapInfoConverter.Internal
{
	internal class LookupCache
	{
		private static readonly Hashtable PrimaryTable = new Hashtable();

		private static readonly Hashtable SecondaryTable = new Hashtable();
	}
}
