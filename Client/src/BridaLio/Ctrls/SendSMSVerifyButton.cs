using System;
using System.Drawing;
using System.Windows.Forms;
namespace BridaLio.Ctrls
{
    public class SendSMSVerifyButton : System.Windows.Forms.Button
    {
        /// <summary>
        /// 总秒数
        /// </summary>
        private static readonly int TOTAL_SEC = 60;
        private static readonly String SEND_WORD = "发送短信验证码";
        /// <summary>
        /// 当前状态模式
        ///   1 待发送
        ///   2 倒计时中
        /// </summary>
        private int MODE = 1;
        /// <summary>
        /// 距离上次发送剩余秒数
        /// </summary>
        private int CUR_SEC = TOTAL_SEC;
        /// <summary>
        /// 存储控件原本的颜色
        /// </summary>
        private Color BEFORE_COLOR = Color.White;
        private System.Windows.Forms.Timer tmrGo;

        public SendSMSVerifyButton() 
        {
            
        }

        private void TmrGo_Tick(object sender, EventArgs e)
        {
            // The first tick comes one second after sending, so the text runs 59 down to 1, and
            // the button re-enables on the sixtieth tick.
            CUR_SEC--;
            if (CUR_SEC == 0) 
            {
                this.Enabled = true;            
                Restore();
                MODE = 1;
                CUR_SEC = TOTAL_SEC;
                tmrGo.Enabled = false;
                this.Text = SEND_WORD;
                
            } 
            else 
            {
                this.Text = CUR_SEC + "秒后重新发送";
            }
            
        }
        /// <summary>
        /// Acts only in mode 1, so calls during a countdown are ignored. Each accepted call creates
        /// and starts a new one-second timer in place of the previous one.
        /// </summary>
        public void SendSMSDone() 
        {
            if (MODE == 1) 
            {
                MODE = 2;

                Disable();  
                this.Enabled = false;

                //倒计时
                tmrGo?.Dispose();
                tmrGo = new System.Windows.Forms.Timer();
                tmrGo.Interval = 1000;//间隔：毫秒
                tmrGo.Enabled = true;//是否启用
                tmrGo.Tick += new EventHandler(TmrGo_Tick); //每一间隔发生Tick事件
            }
        }

        /// <summary>
        /// Acts only in mode 2, which guarantees tmrGo has already been created.
        /// </summary>
        public void SendSMSReLoad() 
        {
            if (MODE == 2) 
            {
                this.Enabled = true;
                Restore();
                MODE = 1;
                CUR_SEC = TOTAL_SEC;
                // Only stops the timer. The next SendSMSDone disposes it and creates a new one.
                tmrGo.Enabled = false;
                this.Text = SEND_WORD;
            }
        }
        
        /// <summary>
        /// Saves the current color before whitening it, so Restore can bring it back. CUR_SEC is
        /// still TOTAL_SEC here, so the first text shows 60.
        /// </summary>
        private void Disable() 
        {
            //先保存它原本的颜色，以便之后恢复
            BEFORE_COLOR = this.BackColor;         
            this.Text = CUR_SEC + "秒后重新发送";
            //让他变化颜色
            this.BackColor= Color.White;
        }
        private void Restore() 
        {
            // 获得变化之前的颜色
            this.BackColor = BEFORE_COLOR;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                tmrGo?.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
