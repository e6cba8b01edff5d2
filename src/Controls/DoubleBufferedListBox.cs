/*
 * A ListBox whose constructor turns on double buffering to reduce flicker.
 */
using System.Windows.Forms;

namespace CallProcessor.Controls
{
	public class DoubleBufferedListBox : ListBox
	{
		public DoubleBufferedListBox()
		{
			this.DoubleBuffered = true;
		}
	}
}
