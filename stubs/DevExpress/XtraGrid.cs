// Stand-in for DevExpress controls (DevExpress.XtraGrid), written on Windows Forms for this project:
// a GridControl shows its GridView through a DataGridView in virtual mode, with an optional
// filter row of text boxes above it.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
	public enum ColumnFilterMode { Value, DisplayText }

	public enum ColumnSortMode { Default, Value, DisplayText }

	public class ControlNavigator
	{
		public string Name { get; set; }
	}

	/// <summary>
	/// Shows its MainView bound to DataSource and DataMember. Mouse events of the grid area are
	/// raised as the GridControl's own, in its coordinates.
	/// </summary>
	public class GridControl : Control, ISupportInitialize
	{
		private readonly ControlNavigator embeddedNavigator = new ControlNavigator();
		private readonly List<BaseView> viewCollection = new List<BaseView>();
		private BaseView mainView;
		private object dataSource;
		private string dataMember;

		internal readonly GridDataView Grid = new GridDataView();
		internal readonly Panel FilterPanel = new Panel();

		public GridControl()
		{
			Grid.Dock = DockStyle.Fill;
			FilterPanel.Dock = DockStyle.Top;
			FilterPanel.Height = 22;
			FilterPanel.Visible = false;
			Controls.Add(Grid);
			Controls.Add(FilterPanel);
			Grid.MouseClick += delegate(object sender, MouseEventArgs e) { OnMouseClick(ToGridControl(e)); };
			Grid.MouseMove += delegate(object sender, MouseEventArgs e) { OnMouseMove(ToGridControl(e)); };
		}

		private MouseEventArgs ToGridControl(MouseEventArgs e)
		{
			return new MouseEventArgs(e.Button, e.Clicks, e.X + Grid.Left, e.Y + Grid.Top, e.Delta);
		}

		public ControlNavigator EmbeddedNavigator { get { return embeddedNavigator; } }

		public List<BaseView> ViewCollection { get { return viewCollection; } }

		public BaseView MainView
		{
			get { return mainView; }
			set
			{
				mainView = value;
				mainView.GridControl = this;
			}
		}

		public object DataSource
		{
			get { return dataSource; }
			set
			{
				dataSource = value;
				if (mainView != null)
					mainView.OnDataSourceChanged();
			}
		}

		public string DataMember
		{
			get { return dataMember; }
			set
			{
				dataMember = value;
				if (mainView != null)
					mainView.OnDataSourceChanged();
			}
		}

		public override Cursor Cursor
		{
			get { return base.Cursor; }
			set
			{
				base.Cursor = value;
				Grid.Cursor = value;
			}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	/// <summary>
	/// The DataGridView under a GridControl. Sizing is true from a mouse press on a column edge
	/// of the header until the button is released.
	/// </summary>
	internal class GridDataView : DataGridView
	{
		private const int edgeWidth = 4;

		public GridDataView()
		{
			VirtualMode = true;
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
			AllowUserToResizeRows = false;
			RowHeadersVisible = false;
			SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			MultiSelect = false;
			BackgroundColor = SystemColors.Window;
		}

		public bool Sizing { get; private set; }

		/// <summary>
		/// Whether the last press began a resize, so the header click after it does not sort.
		/// </summary>
		public bool PressWasSizing { get; private set; }

		protected override void OnMouseDown(MouseEventArgs e)
		{
			HitTestInfo hit = HitTest(e.X, e.Y);
			Sizing = false;
			if (hit.Type == DataGridViewHitTestType.ColumnHeader)
			{
				Rectangle rect = GetColumnDisplayRectangle(hit.ColumnIndex, false);
				Sizing = e.X >= rect.Right - edgeWidth || (e.X <= rect.Left + edgeWidth && hit.ColumnIndex > 0);
			}
			PressWasSizing = Sizing;
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			Sizing = false;
		}
	}
}

namespace DevExpress.XtraGrid.Columns
{
	public class OptionsColumn
	{
		public OptionsColumn()
		{
			AllowEdit = true;
			AllowMove = true;
		}

		public bool AllowEdit { get; set; }
		public bool AllowMove { get; set; }
		public DefaultBoolean AllowGroup { get; set; }
		public DefaultBoolean AllowSort { get; set; }
	}

	public class OptionsColumnFilter
	{
		public OptionsColumnFilter()
		{
			AllowAutoFilter = true;
			AllowFilter = true;
		}

		public bool AllowAutoFilter { get; set; }
		public bool AllowFilter { get; set; }
	}

	/// <summary>
	/// A column of a GridView: FieldName names the bound field; a column without one is unbound
	/// and shows nothing.
	/// </summary>
	public class GridColumn
	{
		private readonly FormatInfo displayFormat = new FormatInfo();
		private readonly AppearanceObject appearanceCell = new AppearanceObject();
		private readonly OptionsColumn optionsColumn = new OptionsColumn();
		private readonly OptionsColumnFilter optionsFilter = new OptionsColumnFilter();
		private int width = 75;

		internal DataGridViewColumn ShownColumn;

		public GridColumn()
		{
			FieldName = "";
			VisibleIndex = -1;
		}

		public string Name { get; set; }
		public string Caption { get; set; }
		public string FieldName { get; set; }
		public bool Visible { get; set; }
		public int VisibleIndex { get; set; }
		public ColumnFilterMode FilterMode { get; set; }
		public ColumnSortMode SortMode { get; set; }
		public FormatInfo DisplayFormat { get { return displayFormat; } }
		public AppearanceObject AppearanceCell { get { return appearanceCell; } }
		public OptionsColumn OptionsColumn { get { return optionsColumn; } }
		public OptionsColumnFilter OptionsFilter { get { return optionsFilter; } }
		internal GridColumnCollection Collection { get; set; }

		public int AbsoluteIndex
		{
			get { return Collection == null ? -1 : Collection.IndexOf(this); }
		}

		/// <summary>
		/// Setting the width of a shown column resizes it and raises the view's
		/// ColumnWidthChanged.
		/// </summary>
		public int Width
		{
			get { return width; }
			set
			{
				width = value;
				if (ShownColumn != null)
					ShownColumn.Width = value;
			}
		}

		internal void SetShownWidth(int value)
		{
			width = value;
		}
	}

	public class GridColumnCollection : Collection<GridColumn>
	{
		public void AddRange(GridColumn[] columns)
		{
			foreach (GridColumn column in columns)
				Add(column);
		}

		protected override void InsertItem(int index, GridColumn item)
		{
			base.InsertItem(index, item);
			item.Collection = this;
		}
	}
}
