/*
 * Checks ChatControl's layout and input. Messages whose text grows longer are added one by one,
 * and the scroll bar must appear exactly when the last one's bottom plus 20 passes the container's
 * height. Messages added in a batch go above the existing ones. Clear removes every message and
 * hides the bar. Send clears the box only when the SendHandler returns true, and the More and
 * Other buttons raise their handlers.
 */
using BridaLio.Ctrls;
using BridaLio.Skins.Controls;
using CCWin.SkinControl;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BridaLio.Tests.Skins
{
    public class ChatControlTests
    {
        /// <summary>
        /// Message i gets 20 more characters for each step of i, so later messages wrap to more
        /// lines and are taller. Even values of i align left and odd ones align right.
        /// </summary>
        private static ChatMessage Message(int i)
        {
            return new ChatMessage
            {
                Name = "用户" + i,
                Content = "消息 " + i + new string('长', i * 20),
                Time = DateTime.Now,
                Alignment = i % 2 == 0 ? HorizontalAlignment.Left : HorizontalAlignment.Right,
                BackColor = Color.White
            };
        }

        [Fact]
        public void ScrollBarAppearsOnceTheMessagesOutgrowThePanelAndClearEmptiesIt()
        {
            var chat = new ChatControl { Dock = DockStyle.Fill };
            var form = Ui.Show(chat);
            var container = Ui.Field<Panel>(chat, "pnlContainer");
            var scroll = Ui.Field<SkinVScrollBar>(chat, "sbScroll");
            var list = Ui.Field<Panel>(chat, "pnlList");
            var shown = new List<bool>();
            for (int i = 0; i < 8; i++)
            {
                chat.AddMessage(Message(i));
                var last = list.Controls.OfType<MessageControl>().Last();
                // For example, with a container 300 high, a last message ending at 285 shows the
                // bar, because 285 plus 20 passes 300.
                Assert.Equal(last.Bottom + 20 > container.Height, scroll.Visible);
                shown.Add(scroll.Visible);
            }
            // At least one step without the bar and a bar at the end show that it appeared partway
            // through.
            Assert.Contains(false, shown);
            Assert.True(scroll.Visible);
            // Scrolled to the end: the last message's bottom is inside the panel.
            Assert.InRange(list.Top + list.Controls.OfType<MessageControl>().Last().Bottom, 0, container.Height);

            // With these flags the two messages go above the existing eight, in the order given.
            // The centred system message is therefore second from the top, while none of the first
            // eight is centred.
            chat.AddMessages(new IMessage[] { Message(1), new ChatMessage { IsSystem = true, Content = "【系统操作】", Alignment = HorizontalAlignment.Center } }, false, false);
            Assert.Equal(10, list.Controls.OfType<MessageControl>().Count());
            Assert.Equal(HorizontalAlignment.Center, list.Controls.OfType<MessageControl>().OrderBy(m => m.Top).ElementAt(1).Alignment);

            chat.ClearMessages();
            Assert.Empty(list.Controls.OfType<MessageControl>());
            Assert.False(scroll.Visible);
            form.Close();
        }

        [Fact]
        public void SendClearsTheBoxOnlyWhenTheHandlerAcceptsAndButtonsRaiseTheirEvents()
        {
            var chat = new ChatControl { Dock = DockStyle.Fill, ShowButtonMore = true };
            var form = Ui.Show(chat);
            Assert.True(Ui.Field<CcButton>(chat, "btnMore").Visible);
            var box = Ui.Field<TextControl>(chat, "txtMessage");
            var send = Ui.Field<ButtonControl>(chat, "btnSend").Button;
            // Input box, Send and the other button sit left to right.
            Assert.True(box.Right <= send.Parent.Left && send.Parent.Right <= Ui.Field<ButtonControl>(chat, "btnOther").Left);
            var sent = new List<string>();
            bool accept = false;
            int more = 0, other = 0;
            // The handler's return value decides whether the box is cleared. Either way it
            // receives the text, so it is called twice.
            chat.SendHandler += m => { sent.Add(m); return accept; };
            chat.MoreHandler += () => more++;
            chat.OtherHandler += () => other++;

            box.Text = "你好";
            send.PerformClick();
            Assert.Equal("你好", box.Text);
            accept = true;
            send.PerformClick();
            Assert.Equal("", box.Text);
            Assert.Equal(new[] { "你好", "你好" }, sent);

            // Each button click raises its own handler exactly once.
            chat.ShowButtonMore = true;
            Ui.Field<CcButton>(chat, "btnMore").PerformClick();
            Ui.Field<ButtonControl>(chat, "btnOther").Button.PerformClick();
            Assert.Equal(1, more);
            Assert.Equal(1, other);
            form.Close();
        }
    }
}
