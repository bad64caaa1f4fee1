using System.Windows.Forms;
using DalleRex.PlugIn;

namespace DalleRex.DataAudit
{
	/// <summary>
	/// The data audit form; created by <see cref="DataAuditInterface"/> and shown by the host.
	/// </summary>
	public class DataAuditForm : Form, IPlugInForm
	{

		#region [ Variables ]

		private DataAuditInterface m_objPlugIn;

		#endregion // Variables

		#region [ Constructor ]

		/// <summary>
		/// Creates the form of the plug-in that owns it, titled in the language of the menu texts.
		/// </summary>
		public DataAuditForm(DataAuditInterface objPlugIn)
		{
			this.m_objPlugIn = objPlugIn;
			this.Text = DataAuditInterface.resourceManager.GetString("srDataAudit");
		}

		#endregion // Constructor
	}
}
