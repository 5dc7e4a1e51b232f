// Stand-in for DevExpress.XtraTab: tab pages on the System.Windows.Forms TabControl.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage { }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set
            {
                if (TabPages.Contains(value)) SelectedTab = value;
            }
        }

        /// <summary>
        /// Empty here; DevExpress's control holds back its updates until EndInit.
        /// </summary>
        public void BeginInit() { }

        public void EndInit() { }
    }
}
