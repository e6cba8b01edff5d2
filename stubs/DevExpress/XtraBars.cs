// Stand-in for DevExpress controls (DevExpress.XtraBars), written on Windows Forms for this project:
// the main menu becomes a MenuStrip and the status bar a StatusStrip, each in its BarDockControl.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
	public enum BarDockStyle { None, Left, Top, Right, Bottom }

	[Flags]
	public enum BarCanDockStyle { Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, All = 31 }

	public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

	public class ItemClickEventArgs : EventArgs
	{
		public ItemClickEventArgs(BarItem item)
		{
			Item = item;
		}

		public BarItem Item { get; private set; }
	}

	/// <summary>
	/// One link of a bar or a sub menu; BeginGroup puts a separator before it.
	/// </summary>
	public class LinkPersistInfo
	{
		public LinkPersistInfo(BarItem item) : this(item, false)
		{
		}

		public LinkPersistInfo(BarItem item, bool beginGroup)
		{
			Item = item;
			BeginGroup = beginGroup;
		}

		public BarItem Item { get; private set; }
		public bool BeginGroup { get; private set; }
	}

	public class LinksInfo : List<LinkPersistInfo>
	{
		internal void AddTo(ToolStripItemCollection strip)
		{
			foreach (LinkPersistInfo link in this)
			{
				if (link.BeginGroup)
					strip.Add(new ToolStripSeparator());
				strip.Add(link.Item.GetToolStripItem());
			}
		}
	}

	public abstract class BarItem : Component
	{
		private string caption;
		private ToolStripItem toolStripItem;

		public event ItemClickEventHandler ItemClick;

		public int Id { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public SuperToolTip SuperTip { get; set; }

		/// <summary>
		/// Can be changed at any time: a shown item takes the new text at once.
		/// </summary>
		public string Caption
		{
			get { return caption; }
			set
			{
				caption = value;
				if (toolStripItem != null)
					toolStripItem.Text = value;
			}
		}

		internal ToolStripItem GetToolStripItem()
		{
			if (toolStripItem == null)
			{
				toolStripItem = CreateToolStripItem();
				toolStripItem.Name = Name;
				toolStripItem.Text = caption;
				if (SuperTip != null)
					toolStripItem.ToolTipText = SuperTip.ToString();
				toolStripItem.Click += delegate { PerformClick(); };
			}
			return toolStripItem;
		}

		protected abstract ToolStripItem CreateToolStripItem();

		public void PerformClick()
		{
			if (ItemClick != null)
				ItemClick(this, new ItemClickEventArgs(this));
		}
	}

	public class BarButtonItem : BarItem
	{
		protected override ToolStripItem CreateToolStripItem()
		{
			return new ToolStripMenuItem();
		}
	}

	/// <summary>
	/// Text shown in the status bar.
	/// </summary>
	public class BarStaticItem : BarItem
	{
		public StringAlignment TextAlignment { get; set; }

		protected override ToolStripItem CreateToolStripItem()
		{
			ToolStripStatusLabel label = new ToolStripStatusLabel();
			label.TextAlign = TextAlignment == StringAlignment.Near ? ContentAlignment.MiddleLeft
				: TextAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter;
			return label;
		}
	}

	/// <summary>
	/// A drop-down menu of its links.
	/// </summary>
	public class BarSubItem : BarItem
	{
		private readonly LinksInfo linksPersistInfo = new LinksInfo();

		public LinksInfo LinksPersistInfo { get { return linksPersistInfo; } }

		protected override ToolStripItem CreateToolStripItem()
		{
			ToolStripMenuItem menu = new ToolStripMenuItem();
			linksPersistInfo.AddTo(menu.DropDownItems);
			return menu;
		}
	}

	public class BarOptions
	{
		public bool AllowQuickCustomization { get; set; }
		public bool DisableClose { get; set; }
		public bool DisableCustomization { get; set; }
		public bool DrawDragBorder { get; set; }
		public bool UseWholeRow { get; set; }
	}

	public class Bar
	{
		private readonly LinksInfo linksPersistInfo = new LinksInfo();
		private readonly BarOptions optionsBar = new BarOptions();

		public string BarName { get; set; }
		public int DockCol { get; set; }
		public int DockRow { get; set; }
		public BarDockStyle DockStyle { get; set; }
		public BarCanDockStyle CanDockStyle { get; set; }
		public string Text { get; set; }
		public LinksInfo LinksPersistInfo { get { return linksPersistInfo; } }
		public BarOptions OptionsBar { get { return optionsBar; } }
	}

	/// <summary>
	/// The strip of one side of the form.
	/// </summary>
	public class BarDockControl : Panel
	{
	}

	/// <summary>
	/// Puts the MainMenu bar as a menu strip and the StatusBar as a status strip on the form when
	/// initialization ends. DockControls are taken in the order the designer adds them: top,
	/// bottom, left, right.
	/// </summary>
	public class BarManager : Component, ISupportInitialize
	{
		private static readonly DockStyle[] dockOrder = { DockStyle.Top, DockStyle.Bottom, DockStyle.Left, DockStyle.Right };

		private readonly List<Bar> bars = new List<Bar>();
		private readonly List<BarDockControl> dockControls = new List<BarDockControl>();
		private readonly List<BarItem> items = new List<BarItem>();

		public BarManager(IContainer container)
		{
			container.Add(this);
		}

		public bool AllowCustomization { get; set; }
		public bool AllowMoveBarOnToolbar { get; set; }
		public bool AllowQuickCustomization { get; set; }
		public bool AllowShowToolbarsPopup { get; set; }
		public Control Form { get; set; }
		public Bar MainMenu { get; set; }
		public Bar StatusBar { get; set; }
		public int MaxItemId { get; set; }
		public List<Bar> Bars { get { return bars; } }
		public List<BarDockControl> DockControls { get { return dockControls; } }
		public List<BarItem> Items { get { return items; } }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
			for (int i = 0; i < dockControls.Count && i < dockOrder.Length; i++)
			{
				dockControls[i].Dock = dockOrder[i];
				dockControls[i].Size = Size.Empty;
			}
			foreach (Bar bar in bars)
			{
				ToolStrip strip = bar == StatusBar ? (ToolStrip)new StatusStrip() : new MenuStrip();
				strip.Text = bar.Text;
				strip.Dock = DockStyle.Fill;
				bar.LinksPersistInfo.AddTo(strip.Items);
				BarDockControl dock = FindDockControl(bar.DockStyle);
				if (dock == null)
					continue;
				dock.Controls.Add(strip);
				dock.Height = strip.PreferredSize.Height;
			}
		}

		private BarDockControl FindDockControl(BarDockStyle style)
		{
			foreach (BarDockControl dock in dockControls)
				if (dock.Dock.ToString() == style.ToString())
					return dock;
			return null;
		}
	}
}
