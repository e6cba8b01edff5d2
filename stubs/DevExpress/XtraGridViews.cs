// Stand-in for DevExpress controls (DevExpress.XtraGrid.Views), written on Windows Forms for this
// project. A row handle is the position of a row as shown, after filtering and sorting.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Base
{
	/// <summary>
	/// A header or empty-space hit gives RowIndex -1 in this stub, but DevExpress uses -1 and other
	/// negative handles for group rows and gives GridControl.InvalidRowHandle when no row is hit.
	/// </summary>
	public delegate void ColumnEventHandler(object sender, ColumnEventArgs e);

	public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

	public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

	public class ColumnEventArgs : EventArgs
	{
		public ColumnEventArgs(GridColumn column)
		{
			Column = column;
		}

		public GridColumn Column { get; private set; }
	}

	/// <summary>
	/// The handler may replace DisplayText, the text the cell shows.
	/// </summary>
	public class CustomColumnDisplayTextEventArgs : EventArgs
	{
		public CustomColumnDisplayTextEventArgs(GridColumn column, int rowHandle, object value, string displayText)
		{
			Column = column;
			RowHandle = rowHandle;
			Value = value;
			DisplayText = displayText;
		}

		public GridColumn Column { get; private set; }
		public int RowHandle { get; private set; }
		public object Value { get; private set; }
		public string DisplayText { get; set; }
	}

	/// <summary>
	/// Setting Handled skips the default painting of the cell.
	/// </summary>
	public class RowCellCustomDrawEventArgs : EventArgs
	{
		public RowCellCustomDrawEventArgs(GridColumn column, int rowHandle, Graphics graphics, Rectangle bounds)
		{
			Column = column;
			RowHandle = rowHandle;
			Graphics = graphics;
			Bounds = bounds;
		}

		public GridColumn Column { get; private set; }
		public int RowHandle { get; private set; }
		public Graphics Graphics { get; private set; }
		public Rectangle Bounds { get; private set; }
		public bool Handled { get; set; }
	}

	public abstract class BaseViewInfo
	{
	}

	public abstract class BaseView : Component, ISupportInitialize
	{
		public string Name { get; set; }

		public virtual GridControl GridControl { get; set; }

		internal abstract void OnDataSourceChanged();

		public virtual void BeginInit()
		{
		}

		public virtual void EndInit()
		{
		}
	}
}

namespace DevExpress.XtraGrid.Views.Grid
{
	public class GridOptionsBehavior
	{
		public GridOptionsBehavior()
		{
			Editable = true;
		}

		public bool Editable { get; set; }
	}

	public class GridOptionsCustomization
	{
		/// <summary>
		/// AllowGroup is stored but nothing in this stub reads it, so the grid never groups;
		/// DevExpress lets the user group by a column when it is true.
		/// </summary>
		public bool AllowGroup { get; set; }
	}

	public class GridOptionsView
	{
		public GridOptionsView()
		{
			ColumnAutoWidth = true;
			ShowGroupPanel = true;
		}

		public bool ColumnAutoWidth { get; set; }
		/// <summary>
		/// ShowGroupPanel is stored but never read here, so no group panel appears; DevExpress
		/// shows one above the grid when it is true.
		/// </summary>
		public bool ShowGroupPanel { get; set; }
		public bool ShowAutoFilterRow { get; set; }
	}

	/// <summary>
	/// Shows one column per visible GridColumn in VisibleIndex order. A List&lt;T&gt; sends no
	/// change notice, so EndDataUpdate reads the data source again.
	/// </summary>
	public class GridView : BaseView
	{
		private readonly GridColumnCollection columns = new GridColumnCollection();
		private readonly GridOptionsBehavior optionsBehavior = new GridOptionsBehavior();
		private readonly GridOptionsCustomization optionsCustomization = new GridOptionsCustomization();
		private readonly GridOptionsView optionsView = new GridOptionsView();
		private readonly List<GridColumn> shownColumns = new List<GridColumn>();
		private readonly Dictionary<GridColumn, string> filters = new Dictionary<GridColumn, string>();
		private readonly List<int> rows = new List<int>();
		private IList list = new object[0];
		private PropertyDescriptorCollection properties = PropertyDescriptorCollection.Empty;
		private GridControl gridControl;
		private GridColumn sortColumn;
		private bool sortDescending;
		private int dataUpdates;

		public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
		public event RowCellCustomDrawEventHandler CustomDrawCell;
		public event ColumnEventHandler ColumnWidthChanged;

		public GridColumnCollection Columns { get { return columns; } }
		public GridOptionsBehavior OptionsBehavior { get { return optionsBehavior; } }
		public GridOptionsCustomization OptionsCustomization { get { return optionsCustomization; } }
		public GridOptionsView OptionsView { get { return optionsView; } }

		public override GridControl GridControl
		{
			get { return gridControl; }
			set
			{
				if (gridControl == value)
					return;
				gridControl = value;
				DataGridView grid = gridControl.Grid;
				grid.CellValueNeeded += delegate(object sender, DataGridViewCellValueEventArgs e) { e.Value = GetRowCellDisplayText(e.RowIndex, shownColumns[e.ColumnIndex]); };
				grid.CellPainting += grid_CellPainting;
				grid.ColumnWidthChanged += grid_ColumnWidthChanged;
				grid.ColumnHeaderMouseClick += grid_ColumnHeaderMouseClick;
				grid.Scroll += delegate { PlaceFilterBoxes(); };
			}
		}

		/// <summary>
		/// True while the user drags a column edge.
		/// </summary>
		public bool IsSizingState
		{
			get { return gridControl != null && gridControl.Grid.Sizing; }
		}

		/// <summary>
		/// Columns, alignment and the filter row are built only here, so columns added or made
		/// visible after EndInit are not shown in this stub; DevExpress updates the grid whenever
		/// Columns change.
		/// </summary>
		public override void EndInit()
		{
			BuildColumns();
		}

		internal override void OnDataSourceChanged()
		{
			object source = gridControl.DataSource;
			if (source is DataSet)
			{
				DataSet ds = (DataSet)source;
				source = string.IsNullOrEmpty(gridControl.DataMember) ? ds.Tables[0] : ds.Tables[gridControl.DataMember];
			}
			if (source is IListSource)
				source = ((IListSource)source).GetList();
			list = source as IList ?? new object[0];
			properties = ListBindingHelper.GetListItemProperties(list);
			RefreshData();
		}

		public void BeginDataUpdate()
		{
			dataUpdates++;
		}

		/// <summary>
		/// Ends a BeginDataUpdate; the last one shows the data source's current values.
		/// </summary>
		public void EndDataUpdate()
		{
			if (dataUpdates > 0)
				dataUpdates--;
			if (dataUpdates == 0)
				RefreshData();
		}

		public int GetDataSourceRowIndex(int rowHandle)
		{
			if (rowHandle < 0 || rowHandle >= rows.Count)
				return -1;
			return rows[rowHandle];
		}

		public DataRow GetDataRow(int rowHandle)
		{
			int index = GetDataSourceRowIndex(rowHandle);
			if (index < 0)
				return null;
			DataRowView rowView = list[index] as DataRowView;
			return rowView == null ? null : rowView.Row;
		}

		public object GetRowCellValue(int rowHandle, GridColumn column)
		{
			int index = GetDataSourceRowIndex(rowHandle);
			PropertyDescriptor property = properties.Find(column.FieldName, true);
			if (index < 0 || property == null)
				return null;
			return property.GetValue(list[index]);
		}

		/// <summary>
		/// The column's DisplayFormat applied to the value, then CustomColumnDisplayText.
		/// </summary>
		public string GetRowCellDisplayText(int rowHandle, GridColumn column)
		{
			object value = GetRowCellValue(rowHandle, column);
			CustomColumnDisplayTextEventArgs e = new CustomColumnDisplayTextEventArgs(column, rowHandle, value, column.DisplayFormat.GetDisplayText(value));
			if (CustomColumnDisplayText != null)
				CustomColumnDisplayText(this, e);
			return e.DisplayText;
		}

		/// <summary>
		/// Point in the GridControl's coordinates.
		/// </summary>
		public GridHitInfo CalcHitInfo(Point point)
		{
			DataGridView grid = gridControl.Grid;
			DataGridView.HitTestInfo hit = grid.HitTest(point.X - grid.Left, point.Y - grid.Top);
			GridColumn column = hit.ColumnIndex >= 0 && hit.ColumnIndex < shownColumns.Count ? shownColumns[hit.ColumnIndex] : null;
			return new GridHitInfo(hit.Type == DataGridViewHitTestType.Cell, column, hit.RowIndex);
		}

		public BaseViewInfo GetViewInfo()
		{
			return new GridViewInfo(this);
		}

		/// <summary>
		/// The rectangle of a shown cell in the GridControl's coordinates.
		/// </summary>
		internal Rectangle GetCellBounds(int rowHandle, GridColumn column)
		{
			DataGridView grid = gridControl.Grid;
			int columnIndex = shownColumns.IndexOf(column);
			if (columnIndex < 0 || rowHandle < 0 || rowHandle >= rows.Count)
				return Rectangle.Empty;
			Rectangle bounds = grid.GetCellDisplayRectangle(columnIndex, rowHandle, false);
			bounds.Offset(grid.Location);
			return bounds;
		}

		private void BuildColumns()
		{
			DataGridView grid = gridControl.Grid;
			grid.ReadOnly = !optionsBehavior.Editable;
			grid.AutoSizeColumnsMode = optionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
			grid.Columns.Clear();
			shownColumns.Clear();
			foreach (GridColumn column in columns)
			{
				if (column.Visible && column.VisibleIndex >= 0)
					shownColumns.Add(column);
			}
			shownColumns.Sort((a, b) => a.VisibleIndex.CompareTo(b.VisibleIndex));
			foreach (GridColumn column in shownColumns)
			{
				DataGridViewTextBoxColumn shown = new DataGridViewTextBoxColumn();
				shown.Name = column.Name;
				shown.HeaderText = column.Caption;
				shown.Width = column.Width;
				shown.SortMode = column.OptionsColumn.AllowSort == DefaultBoolean.False ? DataGridViewColumnSortMode.NotSortable : DataGridViewColumnSortMode.Programmatic;
				if (column.AppearanceCell.Options.UseTextOptions)
					shown.DefaultCellStyle.Alignment = ToAlignment(column.AppearanceCell.TextOptions.HAlignment);
				grid.Columns.Add(shown);
				column.ShownColumn = shown;
			}
			BuildFilterRow();
			RefreshData();
		}

		private static DataGridViewContentAlignment ToAlignment(HorzAlignment alignment)
		{
			switch (alignment)
			{
				case HorzAlignment.Center:
					return DataGridViewContentAlignment.MiddleCenter;
				case HorzAlignment.Far:
					return DataGridViewContentAlignment.MiddleRight;
				default:
					return DataGridViewContentAlignment.MiddleLeft;
			}
		}

		/// <summary>
		/// A text box for each shown column whose OptionsFilter.AllowAutoFilter is not false.
		/// </summary>
		private void BuildFilterRow()
		{
			Panel panel = gridControl.FilterPanel;
			panel.Controls.Clear();
			// The filter row here is a panel of text boxes above the grid; in DevExpress the auto
			// filter row is a row inside the grid.
			panel.Visible = optionsView.ShowAutoFilterRow;
			if (!optionsView.ShowAutoFilterRow)
				return;
			foreach (GridColumn column in shownColumns)
			{
				if (!column.OptionsFilter.AllowAutoFilter)
					continue;
				GridColumn filtered = column;
				TextBox box = new TextBox();
				box.Tag = column;
				box.TextChanged += delegate
				{
					filters[filtered] = box.Text;
					RefreshData();
				};
				panel.Controls.Add(box);
			}
			PlaceFilterBoxes();
		}

		private void PlaceFilterBoxes()
		{
			DataGridView grid = gridControl.Grid;
			foreach (Control box in gridControl.FilterPanel.Controls)
			{
				DataGridViewColumn shown = ((GridColumn)box.Tag).ShownColumn;
				Rectangle rect = grid.GetColumnDisplayRectangle(shown.Index, false);
				box.Visible = rect.Width > 0;
				box.SetBounds(rect.Left, 0, rect.Width, gridControl.FilterPanel.Height);
			}
		}

		/// <summary>
		/// Keeps the rows whose shown text contains each filter's text, sorted by the sort column.
		/// </summary>
		private void RefreshData()
		{
			if (gridControl == null || dataUpdates > 0)
				return;
			rows.Clear();
			for (int i = 0; i < list.Count; i++)
				rows.Add(i);
			foreach (KeyValuePair<GridColumn, string> filter in filters)
			{
				if (filter.Value.Length == 0)
					continue;
				List<int> kept = new List<int>();
				for (int handle = 0; handle < rows.Count; handle++)
				{
					// Matching here is always a case-insensitive contains on the display text,
					// whatever the column's FilterMode; in DevExpress a FilterMode of Value, the
					// default, filters on the cell value.
					if (GetRowCellDisplayText(handle, filter.Key).IndexOf(filter.Value, StringComparison.CurrentCultureIgnoreCase) >= 0)
						kept.Add(rows[handle]);
				}
				rows.Clear();
				rows.AddRange(kept);
			}
			if (sortColumn != null)
				SortRows();
			DataGridView grid = gridControl.Grid;
			if (grid.RowCount != rows.Count)
				grid.RowCount = rows.Count;
			grid.Invalidate();
		}

		private void SortRows()
		{
			List<object> keys = new List<object>();
			for (int handle = 0; handle < rows.Count; handle++)
				keys.Add(sortColumn.SortMode == ColumnSortMode.DisplayText ? GetRowCellDisplayText(handle, sortColumn) : GetRowCellValue(handle, sortColumn));
			List<int> order = new List<int>();
			for (int handle = 0; handle < rows.Count; handle++)
				order.Add(handle);
			// Stable: equal keys keep the data source's order.
			order.Sort((a, b) =>
			{
				int result = CompareKeys(keys[a], keys[b]);
				if (sortDescending)
					result = -result;
				return result != 0 ? result : a.CompareTo(b);
			});
			List<int> sorted = new List<int>();
			foreach (int handle in order)
				sorted.Add(rows[handle]);
			rows.Clear();
			rows.AddRange(sorted);
		}

		private static int CompareKeys(object a, object b)
		{
			bool aEmpty = a == null || a is DBNull;
			bool bEmpty = b == null || b is DBNull;
			if (aEmpty || bEmpty)
				return aEmpty.CompareTo(bEmpty) * -1;
			if (a is string && b is string)
				return string.Compare((string)a, (string)b, StringComparison.CurrentCulture);
			return Comparer.Default.Compare(a, b);
		}

		private void grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (e.RowIndex < 0 || e.ColumnIndex < 0 || CustomDrawCell == null)
				return;
			RowCellCustomDrawEventArgs args = new RowCellCustomDrawEventArgs(shownColumns[e.ColumnIndex], e.RowIndex, e.Graphics, e.CellBounds);
			CustomDrawCell(this, args);
			e.Handled = args.Handled;
		}

		private void grid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
			GridColumn column = shownColumns[e.Column.Index];
			column.SetShownWidth(e.Column.Width);
			PlaceFilterBoxes();
			if (ColumnWidthChanged != null)
				ColumnWidthChanged(this, new ColumnEventArgs(column));
		}

		/// <summary>
		/// A click on a header sorts by that column, ascending first, then toggles the order.
		/// </summary>
		private void grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			GridColumn column = shownColumns[e.ColumnIndex];
			if (gridControl.Grid.PressWasSizing || column.OptionsColumn.AllowSort == DefaultBoolean.False)
				return;
			sortDescending = column == sortColumn && !sortDescending;
			if (sortColumn != null)
				sortColumn.ShownColumn.HeaderCell.SortGlyphDirection = SortOrder.None;
			sortColumn = column;
			column.ShownColumn.HeaderCell.SortGlyphDirection = sortDescending ? SortOrder.Descending : SortOrder.Ascending;
			RefreshData();
		}
	}
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
	public class GridHitInfo
	{
		public GridHitInfo(bool inRowCell, GridColumn column, int rowHandle)
		{
			InRowCell = inRowCell;
			Column = column;
			RowHandle = rowHandle;
		}

		public bool InRowCell { get; private set; }
		public GridColumn Column { get; private set; }
		public int RowHandle { get; private set; }
	}

	public class GridCellInfo
	{
		public GridCellInfo(Rectangle bounds)
		{
			Bounds = bounds;
		}

		public Rectangle Bounds { get; private set; }
	}

	public class GridViewInfo : BaseViewInfo
	{
		private readonly GridView view;

		public GridViewInfo(GridView view)
		{
			this.view = view;
		}

		public GridCellInfo GetGridCellInfo(int rowHandle, int absoluteIndex)
		{
			return new GridCellInfo(view.GetCellBounds(rowHandle, view.Columns[absoluteIndex]));
		}
	}
}
