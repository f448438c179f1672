/*
 * Displays a 32×32 borderless, topmost animation window and closes it once a watched task stops.
 * Both constructors start the timer, which polls the task on each tick. LoadingHelper opens the
 * form with ShowDialog, so its caller stays blocked until that close.
 */
using BridaLio.Skins.Helpers;
using BridaLio.Tools;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BridaLio.Skins.Forms
{
    /// <summary>
    /// 表示加载动画对象的窗体
    /// </summary>
    public partial class FormLoading : Form
    {
        public FormLoading()
        {
            InitializeComponent();
            Control.CheckForIllegalCrossThreadCalls = false;
            timer.Start();
        }

        public FormLoading(Form owner, Task task)
        {
            InitializeComponent();
            Control.CheckForIllegalCrossThreadCalls = false;
            timer.Start();

            _Owner = owner;
            _Task = task;
        }

        private Form _Owner;
        private Task _Task;

        private void FormLoading_Load(object sender, EventArgs e)
        {
            this.Width = picLoading.Width;
            this.Height = picLoading.Height;
            if (_Owner != null)
            {
                // Centres the form over the owner in screen coordinates; e.g. an owner at (100,
                // 200) sized 400×300 gives (100 + 184, 200 + 134) = (284, 334).
                Location = new System.Drawing.Point(_Owner.Location.X + (_Owner.Width - picLoading.Width) / 2, _Owner.Location.Y + (_Owner.Height - picLoading.Height) / 2);
            }
        }

        #region event
        private void timer_Tick(object sender, EventArgs e)
        {
            if (_Task == null)
            {
                return;
            }

            if (_Task.IsStopped())
            {
                timer.Stop();
                Close();
            }
        }
        #endregion
    }
}
