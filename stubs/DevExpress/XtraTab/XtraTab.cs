// Stand-in for DevExpress (not the maker's code): the tab control (DevExpress.XtraTab), written from the NorroDor
// files that use it, on the System.Windows.Forms TabControl. See README.md.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
	public class XtraTabPage : TabPage { }

	public class XtraTabControl : TabControl, ISupportInitialize
	{
		XtraTabPage l_PendingPage;

		public DefaultBoolean HeaderAutoFill { get; set; }

		// The designer sets it before the pages are added; it is then selected at EndInit.
		// Mono's TabControl leaves the old page shown when the selection changes before its handle is made
		// (its TabPage.Visible does nothing, hence Control).
		public XtraTabPage SelectedTabPage
		{
			get { return SelectedTab as XtraTabPage; }
			set
			{
				if (TabPages.Contains(value)) SelectedTab = value;
				else l_PendingPage = value;
				foreach (Control page in TabPages) page.Visible = page == SelectedTab;
			}
		}

		public void BeginInit() { }

		public void EndInit()
		{
			if (l_PendingPage != null && TabPages.Contains(l_PendingPage)) SelectedTab = l_PendingPage;
			l_PendingPage = null;
		}
	}
}
