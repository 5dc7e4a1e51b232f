/*
 * Keeps a selected index, -1 until set, and saves and restores a form's window state, location and
 * size.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing;

namespace MapInfoConverter
{
	public class SettingSelectForm
	{
		internal int SelectedIndex = -1;

		private FormWindowState fsave;

		private Point position_save;

		private Size size_save;

		public SettingSelectForm()
		{
		}

		internal void SaveState(Form frm)
		{
			this.fsave = frm.WindowState;
			// When the form is minimized or maximized, RestoreBounds gives its normal location and
			// size instead.
			this.position_save = frm.WindowState == FormWindowState.Normal ? frm.Location : frm.RestoreBounds.Location;
			this.size_save = frm.WindowState == FormWindowState.Normal ? frm.Size : frm.RestoreBounds.Size;
		}

		internal void RestoreState(Form frm)
		{
			frm.Location = this.position_save;
			frm.Size = this.size_save;
			// WindowState is set last, so Location and Size apply to the normal bounds first.
			frm.WindowState = this.fsave;
		}
	}
}
