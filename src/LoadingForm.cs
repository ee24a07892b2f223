/*
 * Holds a form with a title and a status label, and lets callers replace the title and the status
 * message text.
 */
using System.Windows.Forms;

namespace SyteRo
{
    public partial class LoadingForm : Form
    {
        public LoadingForm()
        {
            InitializeComponent();
        }

        public void UpdateTitle(string title)
        {
            this.Text = title;
        }

        public void UpdateStatusMessage(string message)
        {
            this.labelStatusMessage.Text = message;
        }
    }
}
