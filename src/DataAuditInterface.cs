using System;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;
using DalleRex.CommonData;
using DalleRex.PlugIn;

namespace DalleRex.DataAudit
{
	/// <summary>
	/// Plug-in that contributes one database menu entry opening the data audit form; every other
	/// extension point reports nothing.
	/// </summary>
	public class DataAuditInterface : IPlugBI
	{

		#region [ Variables ]
		
		private IHostBI m_objHost;

		private enum FormID
		{
			DataAudit = 0
		}

		/// <summary>
		/// The base name must match the embedded resource name, or every GetString call returns
		/// null and the menu text reduces to the bare "...".
		/// </summary>
		internal static ResourceManager resourceManager = new ResourceManager("DataAudit.Language", Assembly.GetExecutingAssembly());

		#endregion // Variables

		#region [ Form ]

		private DataAuditForm m_frmDataAudit
		{
			// The cast is null when the host holds no form for this ID or holds one of another
			// type, so callers must check before use.
			get { return ((IPlugBI)this).Host.GetPlugInForm(this, (int)FormID.DataAudit) as DataAuditForm; }
		}
		
		#endregion // Form

		#region [ Constructor ]

		public DataAuditInterface()
		{
            // Copies the formatting culture into the UI culture so the resource lookups below pick
            // the language matching the regional settings.
            Thread.CurrentThread.CurrentUICulture = CultureInfo.CurrentCulture;
		}
		
		#endregion // Constructor

		#region [ IPlugBI ]

		///<summary>
		///Gets the unique identifier of the plug-in.
		///</summary>
		string IPlugBI.PlugID 
		{
			get 
			{
				// The host identifies the plug-in by this string, so changing it breaks existing
				// registrations.
				return "DataAuditForm";
			}
		}

		///<summary>
		///Gets the PlugIn's name.
		///</summary>
		string IPlugBI.Name 
		{
			get 
			{
				return "DataAuditForm (DalleRex DataAudit Plug-in)";
			}
		}

		///<summary>
		///Gets the version of the plug-in.
		///</summary>
		string IPlugBI.Version 
		{
			get 
			{
				return "1.0.0.0";
			}
		}

		///<summary>
		///Gets the host of the plug-in.
		///</summary>
		IHostBI IPlugBI.Host 
		{
			get { return this.m_objHost; }
			set { this.m_objHost = value; }
		}
		
		void IPlugBI.ApplyProperties(object sender, PlugInPropertiesEventArgs e)
		{
		}

		///<summary>
		///Initializes the plug-in. The plug-in can do initializations itself such 
		///as creation of internal data structures and start processing queues.
		///</summary>
		///<remarks>
		///This method should not do anything which blocks the initialization of 
		///other plug-ins (or the initialization of the application). 
		///If possible, method calls to other plug-ins (e.g. in Host) should be 
		///done from the Host.PluginInitialized() event. Otherwise plug-ins may wait 
		///for the completion of other plug-ins which are not executed in the 
		///first place.
		///</remarks>
		void IPlugBI.Init()
		{
		}

		///<summary>
		///Terminates the plug-in. If there is still communication with other 
		///plug-ins and forms then it should be blocked now. Be aware that plug-ins 
		///can still be started again after the termination of the plug-in.
		///</summary>
		void IPlugBI.Term()
		{
		}

		///<summary>
		///Creates a form belonging to the plug-in. This enables 
		///the plug-in to display forms without the need 
		///to communicate with the host.
		///Best to be used for dummy forms.
		///</summary>
		///<param name="iPlugInFormID">
		///Form ID which specifies the plug-in form which shall be create.
		///It is a plug-in form ID which was registered by the plug-in.
		///</param>
		///<param name="objData">
		///Form specific data which shall be used for 
		///the initialization of the form.
		///</param>
		///<returns>Instance of the plug-in form with the specified 
		///ID defined by the plug-in.
		///</returns>
		///<remarks>
		///The plug-in should <b>not</b> display the form!
		///The calling plug-in or client which uses the plug-in should only
		///execute a 'ShowDialog' call.
		///</remarks>
		IPlugInForm IPlugBI.CreateForm(int iPlugInFormID, object objData)
		{
			IPlugInForm frmTmp = null;

			// Any integer casts to FormID without error, so unknown IDs simply fall through to the
			// null return.
			FormID enmFormID = (FormID)iPlugInFormID;

			if (enmFormID == FormID.DataAudit)
				frmTmp = new DataAuditForm(this);

			// Null for any ID other than DataAudit.
			return frmTmp;
		}

		///<summary>
		///Returns the status bar panels used by the plug-in.
		///</summary>
		PWStatusBarPanel[] IPlugBI.StatusBarPanels
		{
			get { return null; }
		}

		///<summary>
		///Returns the tool bars used by the plug-in.
		///</summary>
		PWToolBar[] IPlugBI.ToolBars
		{
			get { return null; }
		}

		///<summary>
		///Returns the menu items used by the plug-in.
		///</summary>
		PWMenuItem[] IPlugBI.MenuItems
		{
			get
			{
				// A new item and a new Click subscription are made on every read of this property,
				// so the host should read it once.
				PWMenuItem mni = new PWMenuItem(resourceManager.GetString("srDataAudit") + "...",  resourceManager.GetString("srDataBase"), this);
                mni.Click += new EventHandler(this.mnuDataAudit_Click);

				return new PWMenuItem[1] { mni };
			}
		}

	// -------------------------------------------------------------------------------------
        PWContextMenuItem[] IPlugBI.ContextMenuItems(string a_strLoggerName, PWObject objPWObject)
        {
            return null;
        }

// -------------------------------------------------------------------------------------

        ///<summary>
		///Returns the tab pages used by the plug-in.
		///</summary>
		PWTabPage[] IPlugBI.PropertyPages
		{
			get { return null; }
		}

		#endregion  // IPlugBI

		#region [ Execution ]

		/// <summary>
		/// No commands are handled; returning false tells the host the command was not executed.
		/// </summary>
		bool IPlugBI.Exec(PlugCmd a_objPlugCommand)
		{
			return false;
		}

		bool IPlugBI.Support(string strAction)
		{
			return false;
		}

        #endregion  // Execution

        #region Menu
        // --------------------- Menu ---------------------
        private void mnuDataAudit_Click(object sender, EventArgs e)
        {
            // A null sender means the call did not come from the menu item, so no form is opened.
            if (sender == null)
                return;

            // Opening goes through the host, which is expected to call CreateForm below with this
            // ID; the form is not shown from here.
            this.m_objHost.CreatePlugInForm(this, (int)FormID.DataAudit, null, 0);
        }
        #endregion
    }
}
