using System;
using System.Reflection;
using System.Windows.Forms;
using DalleRex.DataAudit;
using DalleRex.Host;
using DalleRex.PlugIn;
using Xunit;

public class PlugInTests
{
	/// <summary>
	/// Each test builds a fresh host from the assembly holding DataAuditInterface, so plug-ins are
	/// created and initialized anew.
	/// </summary>
	static HostForm Load()
	{
		return new HostForm(typeof(DataAuditInterface).Assembly.Location);
	}

	[Fact]
	public void HostLoadsThePlugIn()
	{
		using (HostForm host = Load())
		{
			IPlugBI plug = Assert.Single(host.PlugIns);
			Assert.Equal("DataAuditForm", plug.PlugID);
			Assert.Equal("DataAuditForm (DalleRex DataAudit Plug-in)", plug.Name);
			Assert.Equal("1.0.0.0", plug.Version);
			Assert.Same(host, plug.Host);
		}
	}

	[Fact]
	public void DatabaseMenuHoldsDataAudit()
	{
		using (HostForm host = Load())
		{
			ToolStripMenuItem menu = (ToolStripMenuItem)Assert.Single(host.MainMenuStrip.Items);
			Assert.Equal("Database", menu.Text);
			Assert.Equal("Data Audit...", ((ToolStripItem)Assert.Single(menu.DropDownItems)).Text);
		}
	}

	[Fact]
	public void ClickShowsTheDataAuditFormThroughTheHost()
	{
		using (HostForm host = Load())
		{
			IPlugBI plug = host.PlugIns[0];
			IPlugInForm shown = null;
			// The click blocks in the host's ShowDialog, so this timer fires on the modal loop,
			// reads the registered form while it is open, then closes the last opened form so
			// ShowDialog returns.
			Timer timer = new Timer { Interval = 200 };
			timer.Tick += delegate
			{
				timer.Stop();
				shown = host.GetPlugInForm(plug, 0);
				Application.OpenForms[Application.OpenForms.Count - 1].Close();
			};
			timer.Start();
			((ToolStripMenuItem)host.MainMenuStrip.Items[0]).DropDownItems[0].PerformClick();
			Assert.Equal("Data Audit", Assert.IsType<DataAuditForm>(shown).Text);
			// The host's finally removes the registration once ShowDialog returns, so the lookup
			// now gives null.
			Assert.Null(host.GetPlugInForm(plug, 0));
		}
	}

	/// <summary>
	/// Counts CreatePlugInForm calls without showing anything.
	/// </summary>
	class RecordingHost : IHostBI
	{
		public int Created;
		public IPlugInForm GetPlugInForm(IPlugBI objPlugIn, int iPlugInFormID) { return null; }
		public IPlugInForm CreatePlugInForm(IPlugBI objPlugIn, int iPlugInFormID, object objData, int iValue) { Created++; return null; }
	}

	[Fact]
	public void ClickWithNoSenderOpensNothing()
	{
		RecordingHost host = new RecordingHost();
		IPlugBI plug = new DataAuditInterface();
		plug.Host = host;
		// The handler is non-public, so reflection invokes it with a null sender.
		typeof(DataAuditInterface).GetMethod("mnuDataAudit_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(plug, new object[] { null, EventArgs.Empty });
		Assert.Equal(0, host.Created);
	}

	[Fact]
	public void UnknownFormAndOtherExtensionPointsGiveNothing()
	{
		using (HostForm host = Load())
		{
			IPlugBI plug = host.PlugIns[0];
			Assert.Null(plug.CreateForm(1, null));
			Assert.Null(plug.StatusBarPanels);
			Assert.Null(plug.ToolBars);
			Assert.Null(plug.ContextMenuItems("", null));
			Assert.Null(plug.PropertyPages);
			Assert.False(plug.Exec(null));
			Assert.False(plug.Support(""));
		}
	}
}
