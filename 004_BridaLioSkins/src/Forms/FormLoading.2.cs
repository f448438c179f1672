using BridaLio.Tools;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BridaLio.Skins.Forms
{
    /// <summary>
    /// 自定义Loading窗体
    /// </summary>
    public partial class FormLoading : Form
    {
        private Form _Owner = null;

        private Task _Task = null;
        
        /// <summary>
        /// 构造函数
        /// </summary>
        public FormLoading()
        {
            InitializeComponent();

            CheckForIllegalCrossThreadCalls = false;
            timer.Start();
        }
        
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="owner">父窗体</param>
        /// <param name="task">任务</param>
        public FormLoading(Form owner, Task task)
        {
            InitializeComponent();

            CheckForIllegalCrossThreadCalls = false;
            timer.Start();

            _Owner = owner;
            _Task = task;
        }

        private void FormLoading_Load(object sender, EventArgs e)
        {
            this.Width = picLoading.Width;
            this.Height = picLoading.Height;

            if(_Owner != null)
            {
                // Centres on the owner, e.g. owner at (100, 50) sized 800x600 with the 32x32 image
                // gives (484, 334).
                Location = new System.Drawing.Point(_Owner.Location.X + (_Owner.Width - picLoading.Width) / 2, _Owner.Location.Y + (_Owner.Height - picLoading.Height) / 2);
            }
        }
        
        /// <summary>
        /// Polls on each tick (default WinForms interval 100 ms) and closes once IsStopped reports
        /// true, which ends ShowDialog in LoadingHelper.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            // The parameterless constructor sets no task, so that form never closes itself.
            if (_Task == null)
                return;
            else if (_Task.IsStopped())
            {
                timer.Stop();
                Close();
            }
        }
    }
}
