/*
 * Checks the call log tab with call rows seeded through TestApp.Run and a recording file written
 * beside the test host. The tests check which rows the grid lists and the display texts of the
 * date, stop time, duration and direction columns. They also check that the action cell draws
 * icons and shows a hand cursor only for a row whose recording exists. The cell drawing and mouse
 * handlers, and the private makeFileName, are called by reflection rather than through real paint
 * or mouse events.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CallProcessor.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Xunit;

namespace CallProcessor.Tests
{
	public class CallLogTests
	{
		/// <summary>
		/// Three calls: the first has every time, 3725 in the duration position and a recording on
		/// disk; the second has no duration; the third, with 1 in its first field and null second
		/// and third times, is expected to be left out of the grid.
		/// </summary>
		private const string Calls =
			"insert into call values(2, '2026-12-01 10:00:00', '2026-12-01 10:00:05', '2026-12-01 10:02:10', 7, '5551001', 'Alice', '5552002', 'Bob', 3725, 1);" +
			"insert into call values(2, '2026-12-02 11:00:00', '2026-12-02 11:00:03', '2026-12-02 11:00:04', 12345, '5553003', 'Carol', '5554004', 'Dan', null, null);" +
			"insert into call values(1, '2026-12-03 12:00:00', null, null, 13, '1', 'Ringing', '2', 'Nobody', null, 0);";

		// Named from register_time, not accept_time, with the call reference padded to four digits.
		private static readonly string Recording = Path.Combine(TestApp.ExeDir, "Calls", "2026", "December", "01", "2026_12_01_10_00_00_CallRef0007_From_5551001_To_5552002.wav");

		[Fact]
		public void FinishedCallsAreListedWithTheirTextsAndIconsWhereTheRecordingExists()
		{
			// Only the file's existence matters to the control, so a zero-filled file at the
			// expected path is enough to fill the filename column of the first row.
			Directory.CreateDirectory(Path.GetDirectoryName(Recording));
			File.WriteAllBytes(Recording, new byte[44]);
			TestApp.Run(form =>
			{
				TestApp.ShowTab(form, "xtraTabPage8");
				CallLogCtrl callLog = TestApp.Find<CallLogCtrl>(form, "callLogCtrl1");
				GridControl grid = TestApp.Find<GridControl>(callLog, "gridControlCalls");
				GridView view = TestApp.Get<GridView>(callLog, "gridViewCalls");
				// The grid is bound to a DataSet, and its first table must hold just the two calls
				// in the first field's state 2.
				Assert.Equal(2, ((DataSet)grid.DataSource).Tables[0].Rows.Count);

				// Expected strings use the current culture's "d" and "T" formats, so the check
				// holds on any machine; the date comes from the second timestamp and the stop time
				// from the third.
				Assert.Equal(new DateTime(2026, 12, 1, 10, 0, 5).ToString("d"), Text(view, 0, "colStartDate"));
				Assert.Equal(new DateTime(2026, 12, 1, 10, 2, 10).ToString("T"), Text(view, 0, "colStopTime"));
				// 3725 seconds is 1 h, 2 min and 5 s, shown as "01:02:05"; the second call has a
				// null duration and shows an empty text.
				Assert.Equal("01:02:05", Text(view, 0, "colCallDuration"));
				Assert.Equal("A->B", Text(view, 0, "colCallDirection"));
				Assert.Equal("", Text(view, 1, "colCallDuration"));
				Assert.Equal("A<-B", Text(view, 1, "colCallDirection"));

				// The filename column is filled for the call whose recording exists and left
				// DBNull for the other.
				Assert.True(File.Exists(Convert.ToString(view.GetDataRow(0)["filename"])));
				Assert.Equal(DBNull.Value, view.GetDataRow(1)["filename"]);
				Assert.True(DrawsActions(callLog, view, 0));
				Assert.False(DrawsActions(callLog, view, 1));
				Assert.Equal(Cursors.Hand, CursorOverActions(callLog, grid, view, 0));
				Assert.Equal(Cursors.Arrow, CursorOverActions(callLog, grid, view, 1));
			}, Calls);
		}

		[Fact]
		public void RecordingNamesUseEnglishMonthsAndCallRefsOfFourDigitsOrMore()
		{
			System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
			// Under de-DE a culture-formatted March would not read "March", so the expected paths
			// show the month name is not taken from the current culture.
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
			try
			{
				CallLogCtrl callLog = new CallLogCtrl();
				DateTime registered = new DateTime(2026, 3, 4, 5, 6, 7);
				// Call ref 7 is padded to "0007", 12345 keeps all five digits, and an empty caller
				// leaves "From__To" in the name.
				Assert.Equal(@"2026\March\04\2026_03_04_05_06_07_CallRef0007_From_1_To_2.wav", TestApp.Call(callLog, "makeFileName", registered, 7, "1", "2"));
				Assert.Equal(@"2026\March\04\2026_03_04_05_06_07_CallRef12345_From__To_2.wav", TestApp.Call(callLog, "makeFileName", registered, 12345, "", "2"));
			}
			finally
			{
				// Restoring the culture keeps the change from reaching the tests that run after
				// this one.
				System.Threading.Thread.CurrentThread.CurrentCulture = culture;
			}
		}

		/// <summary>
		/// Columns are matched by their Name, not their field name; an unknown name throws, so a
		/// misspelt column fails the test instead of comparing against nothing.
		/// </summary>
		private static string Text(GridView view, int rowHandle, string column)
		{
			foreach (GridColumn gridColumn in view.Columns)
				if (gridColumn.Name == column)
					return view.GetRowCellDisplayText(rowHandle, gridColumn);
			throw new ArgumentException(column);
		}

		private static GridColumn Actions(GridView view)
		{
			// Relies on the action column being the twelfth column of the view.
			return view.Columns[11];
		}

		private static bool DrawsActions(CallLogCtrl callLog, GridView view, int rowHandle)
		{
			using (Bitmap bitmap = new Bitmap(100, 20))
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				// Draws into an off-screen bitmap; the handler setting Handled means it painted
				// the cell itself instead of leaving default drawing.
				RowCellCustomDrawEventArgs e = new RowCellCustomDrawEventArgs(Actions(view), rowHandle, graphics, new Rectangle(0, 0, 84, 20));
				TestApp.Call(callLog, "gridViewCalls_CustomDrawCell", view, e);
				return e.Handled;
			}
		}

		private static Cursor CursorOverActions(CallLogCtrl callLog, GridControl grid, GridView view, int rowHandle)
		{
			// Takes the action cell's bounds from the laid-out view and moves the mouse 5 px
			// inside its top-left corner; the handler shows its choice through grid.Cursor.
			Rectangle cell = ((GridViewInfo)view.GetViewInfo()).GetGridCellInfo(rowHandle, Actions(view).AbsoluteIndex).Bounds;
			TestApp.Call(callLog, "gridControlCalls_MouseMove", grid, new MouseEventArgs(MouseButtons.None, 0, cell.Left + 5, cell.Top + 5, 0));
			return grid.Cursor;
		}
	}
}
