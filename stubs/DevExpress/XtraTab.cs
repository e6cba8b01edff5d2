// Stand-in for DevExpress controls (DevExpress.XtraTab), written on Windows Forms for this project.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
	public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

	public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

	public class TabPageChangedEventArgs : EventArgs
	{
		public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
		{
			PrevPage = prevPage;
			Page = page;
		}

		public XtraTabPage PrevPage { get; private set; }
		public XtraTabPage Page { get; private set; }
	}

	/// <summary>
	/// Setting Cancel keeps the current page.
	/// </summary>
	public class TabPageChangingEventArgs : TabPageChangedEventArgs
	{
		public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) : base(prevPage, page)
		{
		}

		public bool Cancel { get; set; }
	}

	/// <summary>
	/// Derives from the Windows Forms TabPage, and XtraTabControl from TabControl; the DevExpress
	/// tab page and tab control do not derive from those classes.
	/// </summary>
	public class XtraTabPage : TabPage
	{
	}

	/// <summary>
	/// SelectedPageChanging is raised before each switch and SelectedPageChanged after it.
	/// </summary>
	public class XtraTabControl : TabControl, ISupportInitialize
	{
		private XtraTabPage currentPage;

		public event TabPageChangingEventHandler SelectedPageChanging;
		public event TabPageChangedEventHandler SelectedPageChanged;

		public XtraTabPage SelectedTabPage
		{
			get { return (XtraTabPage)SelectedTab; }
			set
			{
				if (TabPages.Contains(value))
					SelectedTab = value;
			}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
			currentPage = SelectedTabPage;
		}

		protected override void OnSelecting(TabControlCancelEventArgs e)
		{
			base.OnSelecting(e);
			if (e.Cancel || e.TabPage == currentPage)
				return;
			TabPageChangingEventArgs args = new TabPageChangingEventArgs(currentPage, (XtraTabPage)e.TabPage);
			if (SelectedPageChanging != null)
				SelectedPageChanging(this, args);
			e.Cancel = args.Cancel;
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			XtraTabPage prevPage = currentPage;
			currentPage = SelectedTabPage;
			if (prevPage != currentPage && SelectedPageChanged != null)
				SelectedPageChanged(this, new TabPageChangedEventArgs(prevPage, currentPage));
		}
	}
}
