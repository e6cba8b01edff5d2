// Stand-in for DevExpress controls (DevExpress.Utils), written on Windows Forms for this project.
using System.Collections.Generic;

namespace DevExpress.Utils
{
	public enum DefaultBoolean { Default, True, False }

	public enum FormatType { None, DateTime }

	public enum HorzAlignment { Default, Near, Center, Far }

	public abstract class BaseToolTipItem
	{
		public string Text { get; set; }
	}

	public class ToolTipTitleItem : BaseToolTipItem
	{
	}

	public class ToolTipItem : BaseToolTipItem
	{
		public int LeftIndent { get; set; }
	}

	/// <summary>
	/// A tooltip of several lines: the title first, then the text items.
	/// </summary>
	public class SuperToolTip
	{
		private readonly List<BaseToolTipItem> items = new List<BaseToolTipItem>();

		public List<BaseToolTipItem> Items { get { return items; } }

		public override string ToString()
		{
			List<string> lines = new List<string>();
			foreach (BaseToolTipItem item in items)
				lines.Add(item.Text);
			return string.Join("\n", lines);
		}
	}

	/// <summary>
	/// How a value is turned into text: FormatString applied to values of FormatType.
	/// </summary>
	public class FormatInfo
	{
		public FormatInfo()
		{
			FormatString = "";
		}

		public string FormatString { get; set; }
		public FormatType FormatType { get; set; }

		public string GetDisplayText(object value)
		{
			if (value == null || value is System.DBNull)
				return "";
			if (FormatType == FormatType.DateTime && value is System.DateTime && FormatString.Length > 0)
				return ((System.DateTime)value).ToString(FormatString);
			return value.ToString();
		}
	}

	public class AppearanceOptions
	{
		public bool UseTextOptions { get; set; }
	}

	public class TextOptions
	{
		public HorzAlignment HAlignment { get; set; }
	}

	public class AppearanceObject
	{
		private readonly AppearanceOptions options = new AppearanceOptions();
		private readonly TextOptions textOptions = new TextOptions();

		public AppearanceOptions Options { get { return options; } }
		public TextOptions TextOptions { get { return textOptions; } }
	}
}
