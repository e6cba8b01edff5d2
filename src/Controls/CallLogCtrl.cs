/*
 * Shows finished calls (rows with status 2) from the main form's SQLite database in a read-only
 * grid, and lets the user play or save each call's recording. reload adds a filename column that
 * holds a recording path only when that file exists on disk. The display, drawing, click and
 * cursor handlers all read that column, so a row without a recording gets no icons and ignores
 * clicks in the actions cell.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using System.Globalization;

using CallProcessor.Util;

namespace CallProcessor.Controls
{
	public partial class CallLogCtrl : UserControl
	{
		public CallLogCtrl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Each doubled backslash in the format string gives a literal backslash, so the path has
		/// year, English month name and day folders. The call reference is padded to four digits,
		/// so 7 becomes CallRef0007.
		/// </summary>
		private string makeFileName(DateTime dt, int cref, string from, string to)
		{
			StringBuilder sb = new StringBuilder();
			CultureInfo ci = new CultureInfo("en-US");
			sb.Append(dt.ToString(@"yyyy\\MMMM\\dd\\yyyy_MM_dd_HH_mm_ss", ci));
			sb.Append("_CallRef");
			sb.Append(cref.ToString("0000"));
			sb.Append("_From_");
			sb.Append(from);
			sb.Append("_To_");
			sb.Append(to);
			sb.Append(".wav");
			return sb.ToString();
		}

		public void reload()
		{
			// ParentForm must be a MainForm by the time this runs; with no connection the whole
			// control is disabled and the grid stays unbound.
			System.Data.SQLite.SQLiteConnection dbc = ((MainForm)ParentForm).Dbc;
			if (dbc == null) {
				this.Enabled = false;
				return;
			}

			DataSet ds = DbUtil.FillDataset(dbc, "select * from call where status=2");
			ds.Tables[0].Columns.Add("filename", typeof(string));

			foreach( DataRow row in ds.Tables[0].Rows) {
				// The file name uses register_time, while the grid's date and time columns show
				// accept_time and finish_time.
				DateTime dt = Convert.ToDateTime(row["register_time"]);
				int cref = Convert.ToInt32(row["call_ref"]);
				string from = Convert.ToString(row["Calling_Number"]);
				string to = Convert.ToString(row["Called_Number"]);

				string filename = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), @"Calls\" + makeFileName(dt, cref, from, to));
				// Rows whose recording is missing keep a DBNull filename, which every handler
				// below treats as having no recording.
				if (File.Exists(filename)) {
					row["filename"] = filename;
				}
			}

			gridControlCalls.DataSource = ds;
			gridControlCalls.DataMember = ds.Tables[0].TableName;
		}

		void gridViewCalls_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
		{
			if (e.Column == colCallDuration) {
				DataRow dr = gridViewCalls.GetDataRow(e.RowHandle);
				if (dr == null)
					return;

				// Duration is held in whole seconds, so 125 shows as 00:02:05; null or negative
				// values show blank.
				long n = dr["Call_Duration"] is DBNull ? -1 : Convert.ToInt64(dr["Call_Duration"]);
				if (n < 0) {
					e.DisplayText = "";
				} else {
					e.DisplayText = TimeSpan.FromSeconds(n).ToString();
				}

			} else if (e.Column == colCallDirection) {
				DataRow dr = gridViewCalls.GetDataRow(e.RowHandle);
				if (dr == null)
					return;

				int n = dr["direction"] is DBNull ? 0 : Convert.ToInt32(dr["direction"]);
				// Any value other than 1, null included, shows as A<-B.
				e.DisplayText = n == 1 ? "A->B" : "A<-B";
			}
		}

		void gridViewCalls_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
		{
			if (e.Column == colActions) {
				e.Graphics.FillRectangle(Brushes.White, e.Bounds);
				DataRow dr = gridViewCalls.GetDataRow(e.RowHandle);
				if (dr != null) {
					string filename = Convert.ToString(dr["filename"]);
					if (!string.IsNullOrEmpty(filename)) {
						// Both icons are squares two pixels smaller than the row height. The save
						// icon's 20-pixel offset must match the x < 20 test in
						// gridControlCalls_MouseClick.
						e.Graphics.DrawImage(Properties.Resources.nolisten, e.Bounds.Left, e.Bounds.Top, e.Bounds.Height - 2, e.Bounds.Height - 2);
						e.Graphics.DrawImage(Properties.Resources.Save, e.Bounds.Left + 20, e.Bounds.Top, e.Bounds.Height - 2, e.Bounds.Height - 2);
						e.Handled = true;
					}
				}
			}
		}

		private void gridControlCalls_MouseClick(object sender, MouseEventArgs e)
		{
			DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hit = gridViewCalls.CalcHitInfo(e.Location);
			if (hit.InRowCell && hit.Column == colActions) {
				DataRow dr = gridViewCalls.GetDataRow(hit.RowHandle);
				if (dr != null) {

					string filename = Convert.ToString(dr["filename"]);
					if (string.IsNullOrEmpty(filename)) {
						return;
					}

					DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo gvi = (DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo)gridViewCalls.GetViewInfo();
					DevExpress.XtraGrid.Views.Grid.ViewInfo.GridCellInfo gci = gvi.GetGridCellInfo(hit.RowHandle, hit.Column.AbsoluteIndex);
					int x = e.X - gci.Bounds.Left;
					// x is measured from the cell's left edge. Below 20 pixels the click is on the
					// play icon and the file opens through the shell; further right a save dialog
					// copies it, overwriting the chosen target.
					if (x < 20) {
						System.Diagnostics.Process.Start(filename);
					} else {
						using (SaveFileDialog sfd = new SaveFileDialog()) {
							sfd.OverwritePrompt = true;
							sfd.Title = "Save as...";
							sfd.Filter = "*.wav|*.wav";
							sfd.FileName = Path.GetFileName(filename);
							if (sfd.ShowDialog() == DialogResult.OK) {
								File.Copy(filename, sfd.FileName, true);
							}
						}
					}
				}
			}
		}

		private void gridControlCalls_MouseMove(object sender, MouseEventArgs e)
		{
			DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hit = gridViewCalls.CalcHitInfo(e.Location);
			// The hand cursor appears only over an actions cell whose row has a recording.
			Cursor c = Cursors.Arrow;
			if (hit.InRowCell) {
				if (hit.Column == colActions) {
					DataRow dr = gridViewCalls.GetDataRow(hit.RowHandle);
					if (dr != null) {
						string filename = Convert.ToString(dr["filename"]);
						if (!String.IsNullOrEmpty(filename)) {
							c = Cursors.Hand;
						}
					}
				}
			}
			gridControlCalls.Cursor = c;
		}
	}
}
