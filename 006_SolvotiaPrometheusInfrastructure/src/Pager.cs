using System.Windows.Forms;

namespace Solvotia.Prometheus.Infrastructure.UI
{
    public partial class Pager : UserControl
    {
        /// <summary>
        /// Links for the first, previous, next and last pages around the current-page label.
        /// </summary>
        public Pager()
        {
            InitializeComponent();
        }

        private void llbFirst_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }
    }
}
