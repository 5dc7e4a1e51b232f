/*
 * Holds the user's settings between runs: form location, size and window state, the last opened
 * and saved file names, and the add-text and save-SQLite flags.
 */
using System;
using System.CodeDom.Compiler;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace MapInfoConverter
{
	/// <summary>
	/// Marks the type so the runtime's serializers can write its public fields.
	/// </summary>
	[Serializable]
	public class SettingsMapConverter
	{
		public Point LocationForm;

		public Size SizeForm;

		public FormWindowState formWindowState;

		public string lastFileNameOpen;

		public string lastFileNameSave;

		public bool bAddText = true;

		public bool bSaveSqlite = true;

		/// <summary>
		/// Here both flags start true and every other field keeps its default value.
		/// </summary>
		public SettingsMapConverter()
		{
		}

		/// <summary>
		/// Copies each argument into the field that has the same name.
		/// </summary>
		public SettingsMapConverter(Point LocationForm, Size SizeForm, FormWindowState formWindowState, string lastFileNameOpen, string lastFileNameSave, bool bAddText, bool bSaveSqlite)
		{
			this.LocationForm = LocationForm;
			this.SizeForm = SizeForm;
			this.formWindowState = formWindowState;
			this.lastFileNameOpen = lastFileNameOpen;
			this.lastFileNameSave = lastFileNameSave;
			this.bAddText = bAddText;
			this.bSaveSqlite = bSaveSqlite;
		}
	}
}
