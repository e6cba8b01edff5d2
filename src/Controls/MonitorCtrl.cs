using System;
using System.Windows.Forms;
using CallProcessor.Util;

namespace CallProcessor.Controls
{
	/// <summary>
	/// Service management tab: whether the service runs and the counters of its last status
	/// report.
	/// </summary>
	public partial class MonitorCtrl : UserControl
	{
		public MonitorCtrl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Called on the UI thread when the service appears or goes.
		/// </summary>
		public void updateServiceState()
		{
			lblServiceState.Text = ((MainForm)ParentForm).ServiceIsRunning ? "running" : "not running";
		}

		/// <summary>
		/// Uptime arrives in seconds and is shown as days.hh:mm:ss; e.g. 90061 gives 1.01:01:01.
		/// </summary>
		public void updateStatus(ServiceState state)
		{
			lblUptime.Text = TimeSpan.FromSeconds(state.Uptime).ToString(@"d\.hh\:mm\:ss");
			lblAdapterIp.Text = state.AdapterIp;
			lblPackets.Text = state.PacketCount.ToString();
			lblMissed.Text = state.MissCount.ToString();
			lblWaiting.Text = state.WaitingCount.ToString();
			lblDChannel.Text = state.DChannelIdle ? "idle" : "active";
		}
	}
}
