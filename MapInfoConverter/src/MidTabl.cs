/*
 * Pairs a filter string with an integer index through plain properties that do no checks; a new
 * instance holds null and 0.
 */
using System;
using System.Runtime.CompilerServices;
namespace MapInfoConverter
{
	public class MidTabl
	{
		public MidTabl()
		{
		}

		private string _FilterString;

		private int _Index;

		public string FilterString
		{
			get
			{
				return this._FilterString;
			}
			set
			{
				this._FilterString = value;
			}
		}

		public int Index
		{
			get
			{
				return this._Index;
			}
			set
			{
				this._Index = value;
			}
		}
	}
}
