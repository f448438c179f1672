/*
 * Steps the SMS button's countdown by calling its private TmrGo_Tick through reflection, without
 * waiting for real seconds. It checks the disabled state, the text and the colour during the
 * count, the restore at its end, and the reset done by SendSMSReLoad.
 */
using BridaLio.Ctrls;
using System;
using System.Drawing;
using System.Reflection;
using Xunit;

namespace BridaLio.Tests.Client
{
    public class SendSMSVerifyButtonTests
    {
        [Fact]
        public void CountsDownReEnablesAndReLoadResets()
        {
            var button = new SendSMSVerifyButton { BackColor = Color.Orange, Text = "发送短信验证码" };
            var tick = typeof(SendSMSVerifyButton).GetMethod("TmrGo_Tick", BindingFlags.Instance | BindingFlags.NonPublic);
            // Each call is one tick, and each tick counts one second down.
            Action second = () => tick.Invoke(button, new object[] { null, EventArgs.Empty });

            button.SendSMSDone();
            Assert.False(button.Enabled);
            Assert.Equal("60秒后重新发送", button.Text);
            Assert.Equal(Color.White, button.BackColor);
            second();
            // Calling SendSMSDone while the count is running does not restart it, so the text
            // stays at 59.
            button.SendSMSDone();
            Assert.Equal("59秒后重新发送", button.Text);
            // 58 more ticks take 59 down to 1, and the next tick restores the original text,
            // colour and enabled state.
            for (int i = 0; i < 58; i++)
            {
                second();
            }
            Assert.Equal("1秒后重新发送", button.Text);
            second();
            Assert.True(button.Enabled);
            Assert.Equal("发送短信验证码", button.Text);
            Assert.Equal(Color.Orange, button.BackColor);

            button.SendSMSDone();
            second();
            // SendSMSReLoad in the middle of a count restores the button at once, and a new
            // SendSMSDone starts again from 60.
            button.SendSMSReLoad();
            Assert.True(button.Enabled);
            Assert.Equal("发送短信验证码", button.Text);
            Assert.Equal(Color.Orange, button.BackColor);
            button.SendSMSDone();
            Assert.Equal("60秒后重新发送", button.Text);
            button.SendSMSReLoad();
        }
    }
}
