// Stand-in for the host program's plug-in interface: only what the DataAudit plug-in and the stand-in host call.
using System;
using System.Windows.Forms;
using DalleRex.CommonData;

namespace DalleRex.PlugIn
{
	public interface IPlugBI
	{
		string PlugID { get; }
		string Name { get; }
		string Version { get; }
		IHostBI Host { get; set; }
		void ApplyProperties(object sender, PlugInPropertiesEventArgs e);
		void Init();
		void Term();
		IPlugInForm CreateForm(int iPlugInFormID, object objData);
		PWStatusBarPanel[] StatusBarPanels { get; }
		PWToolBar[] ToolBars { get; }
		PWMenuItem[] MenuItems { get; }
		PWContextMenuItem[] ContextMenuItems(string a_strLoggerName, PWObject objPWObject);
		PWTabPage[] PropertyPages { get; }
		bool Exec(PlugCmd a_objPlugCommand);
		bool Support(string strAction);
	}

	public interface IHostBI
	{
		IPlugInForm GetPlugInForm(IPlugBI objPlugIn, int iPlugInFormID);
		IPlugInForm CreatePlugInForm(IPlugBI objPlugIn, int iPlugInFormID, object objData, int iValue);
	}

	public interface IPlugInForm
	{
		DialogResult ShowDialog();
	}

	public class PlugInPropertiesEventArgs : EventArgs { }
}

namespace DalleRex.CommonData
{
	using DalleRex.PlugIn;

	/// <summary>A menu item of a plug-in, put by the host into the top menu named MenuName.</summary>
	public class PWMenuItem : ToolStripMenuItem
	{
		public PWMenuItem(string strText, string strMenuName, IPlugBI objPlugIn) : base(strText)
		{
			this.MenuName = strMenuName;
		}

		public string MenuName { get; private set; }
	}

	public class PWStatusBarPanel { }
	public class PWToolBar { }
	public class PWContextMenuItem { }
	public class PWTabPage { }
	public class PlugCmd { }
	public class PWObject { }
}
