// Stand-in for DevExpress controls (DevExpress.XtraEditors), written on Windows Forms for this
// project: a ButtonEdit is a text box with a push button for each EditorButton.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
	public enum TextEditStyles { Standard, DisableTextEditor }

	public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

	public class ButtonPressedEventArgs : EventArgs
	{
		public ButtonPressedEventArgs(EditorButton button)
		{
			Button = button;
		}

		public EditorButton Button { get; private set; }
	}

	public class EditorButton
	{
	}

	public class EditorButtonCollection : Collection<EditorButton>
	{
		internal event Action<EditorButton> Added;

		public void AddRange(EditorButton[] buttons)
		{
			foreach (EditorButton button in buttons)
				Add(button);
		}

		/// <summary>
		/// Only insertion is passed on. Removing or clearing Buttons leaves the push buttons in
		/// place in this stub, unlike DevExpress, where they go away.
		/// </summary>
		protected override void InsertItem(int index, EditorButton item)
		{
			base.InsertItem(index, item);
			if (Added != null)
				Added(item);
		}
	}
}

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItemButtonEdit : ISupportInitialize
	{
		private readonly EditorButtonCollection buttons = new EditorButtonCollection();
		private TextEditStyles textEditStyle;

		internal event Action TextEditStyleChanged;

		public EditorButtonCollection Buttons { get { return buttons; } }

		public TextEditStyles TextEditStyle
		{
			get { return textEditStyle; }
			set
			{
				textEditStyle = value;
				if (TextEditStyleChanged != null)
					TextEditStyleChanged();
			}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}

namespace DevExpress.XtraEditors
{
	public class ButtonEdit : Control
	{
		private readonly TextBox textBox = new TextBox();
		private readonly RepositoryItemButtonEdit properties = new RepositoryItemButtonEdit();

		public event ButtonPressedEventHandler ButtonClick;

		public ButtonEdit()
		{
			textBox.Dock = DockStyle.Fill;
			textBox.TextChanged += delegate { OnTextChanged(EventArgs.Empty); };
			Controls.Add(textBox);
			properties.Buttons.Added += AddButton;
			// DisableTextEditor keeps the user from typing; code can still set Text.
			properties.TextEditStyleChanged += delegate { textBox.ReadOnly = properties.TextEditStyle == TextEditStyles.DisableTextEditor; };
		}

		public RepositoryItemButtonEdit Properties { get { return properties; } }

		public override string Text
		{
			get { return textBox.Text; }
			set { textBox.Text = value; }
		}

		private void AddButton(EditorButton editorButton)
		{
			Button button = new Button();
			button.Text = "...";
			button.Width = 24;
			button.Dock = DockStyle.Right;
			button.Click += delegate
			{
				if (ButtonClick != null)
					ButtonClick(this, new ButtonPressedEventArgs(editorButton));
			};
			Controls.Add(button);
		}
	}
}
