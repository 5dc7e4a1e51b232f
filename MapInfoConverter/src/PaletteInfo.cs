/*
 * Describes a palette entry by its integer code and a name, which is stored in _Desc.
 */
using System.Runtime.CompilerServices;
using MapInfoConverter.Internal;
namespace MapInfoConverter
{
	public class PaletteInfo
	{
		public PaletteInfo()
		{
		}

		private int _Code;

		private string _Desc;

		public int Code
		{
			get
			{
				return this._Code;
			}
			set
			{
				this._Code = value;
			}
		}

		public string Name
		{
			get
			{
				return this._Desc;
			}
			set
			{
				this._Desc = value;
			}
		}

		/// <summary>
		/// Computed on every read by passing Code to string.Format, with the format string taken
		/// from EmbeddedDataHolder.GetString(1).
		/// </summary>
		public string HexCode
		{
			get
			{
				return string.Format(EmbeddedDataHolder.GetString(1), this.Code);
			}
		}
	}
}
