// Stand-in for the host program: a main window that loads the plug-ins of the assembly named on the
// command line, puts their menu items into its menu and creates and shows their forms.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using DalleRex.CommonData;
using DalleRex.PlugIn;

namespace DalleRex.Host
{
	public class HostForm : Form, IHostBI
	{
		public readonly List<IPlugBI> PlugIns = new List<IPlugBI>();
		private readonly Dictionary<Tuple<IPlugBI, int>, IPlugInForm> m_dicForms = new Dictionary<Tuple<IPlugBI, int>, IPlugInForm>();

		public HostForm(string strAssemblyPath)
		{
			this.Text = "Host";
			this.MainMenuStrip = new MenuStrip();
			this.Controls.Add(this.MainMenuStrip);
			foreach (Type typ in Assembly.LoadFrom(strAssemblyPath).GetTypes())
			{
				if (typ.IsAbstract || !typeof(IPlugBI).IsAssignableFrom(typ))
					continue;
				IPlugBI objPlugIn = (IPlugBI)Activator.CreateInstance(typ);
				objPlugIn.Host = this;
				objPlugIn.Init();
				this.PlugIns.Add(objPlugIn);
				foreach (PWMenuItem mni in objPlugIn.MenuItems)
				{
					ToolStripMenuItem mnuTop = this.MainMenuStrip.Items[mni.MenuName] as ToolStripMenuItem;
					if (mnuTop == null)
						this.MainMenuStrip.Items.Add(mnuTop = new ToolStripMenuItem(mni.MenuName) { Name = mni.MenuName });
					mnuTop.DropDownItems.Add(mni);
				}
			}
			this.FormClosed += delegate { this.PlugIns.ForEach(objPlugIn => objPlugIn.Term()); };
		}

		public IPlugInForm GetPlugInForm(IPlugBI objPlugIn, int iPlugInFormID)
		{
			IPlugInForm frm;
			this.m_dicForms.TryGetValue(Tuple.Create(objPlugIn, iPlugInFormID), out frm);
			return frm;
		}

		public IPlugInForm CreatePlugInForm(IPlugBI objPlugIn, int iPlugInFormID, object objData, int iValue)
		{
			IPlugInForm frm = objPlugIn.CreateForm(iPlugInFormID, objData);
			if (frm == null)
				return null;
			Tuple<IPlugBI, int> key = Tuple.Create(objPlugIn, iPlugInFormID);
			this.m_dicForms[key] = frm;
			try { frm.ShowDialog(); }
			finally { this.m_dicForms.Remove(key); }
			return frm;
		}

		[STAThread]
		static void Main(string[] args)
		{
			Application.Run(new HostForm(args[0]));
		}
	}
}
