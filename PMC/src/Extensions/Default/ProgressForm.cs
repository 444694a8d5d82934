using System.Drawing;
using System.Windows.Forms;
using PMC.Interfaces;

namespace PMC.Extensions.Default
{
    /// <summary>
    /// Shows the progress of a run that reports from a worker thread, and closes at 100 percent.
    /// </summary>
    public class ProgressForm : Form, INotifyProgress
    {
        private readonly ProgressBar bar = new ProgressBar { Dock = DockStyle.Fill };

        public ProgressForm()
        {
            Text = "Progress";
            ClientSize = new Size(300, 30);
            Controls.Add(bar);
            Show();
        }

        public void NotifyProgress(int percent)
        {
            // A run may report 100 more than once; the form is gone after the first.
            if (IsDisposed)
                return;
            Invoke(new MethodInvoker(() =>
            {
                bar.Value = percent;
                if (percent >= 100)
                    Close();
            }));
        }
    }
}
