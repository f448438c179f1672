/*
 * Drives the order chat and the double-play chat windows against the stub backend. Each test signs
 * in, opens a window, pumps the message loop and reads private controls through Ui.Field. It
 * checks what the chat shows with Dialogs.Shown, and what the backend stored through the BLL and
 * API calls. Dialogs.Answer lets a test click a button and collect the message boxes it opens.
 */
using BridaLio.API;
using BridaLio.BLL;
using BridaLio.Ctrls;
using BridaLio.Models;
using BridaLio.Skins.Controls;
using BridaLio.Tests.Skins;
using BridaLio.Tests.Stub;
using Client.Forms;
using Client.Panels;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BridaLio.Tests.Client
{
    [Collection("stub")]
    public class ChatTests
    {
        /// <summary>
        /// Puts the text in the private message box and clicks Send, which is the same path a user
        /// takes.
        /// </summary>
        private static void Send(ChatControl chat, string text)
        {
            Ui.Field<TextControl>(chat, "txtMessage").Text = text;
            Ui.Field<ButtonControl>(chat, "btnSend").Button.PerformClick();
        }

        [Fact]
        public void OrderChatMarksTheOrderReadLoadsPagesSendsAndShowsPushedMessages()
        {
            // lisi writes on order DL10001. zhangsan then signs in, and the closure asks the
            // orders API for DL10001 with the filters shown; it returns true while the order is
            // listed.
            StubFixture.SignIn("lisi");
            Assert.Equal("", OrderBLL.SendOrderMessage("DL10001", "张老板在吗"));
            string token = StubFixture.SignIn("zhangsan").access_token;
            System.Func<bool> unread = () => OrderAPI.QueryPubOrders(token, "", 10, 1, "", 0, 0, 0, "", "", "order_no", "DL10001", "", "1", "", "").data.Lists.Any();
            Assert.True(unread());

            // Opening the details window and pumping lets its load run, and after that the order
            // is no longer listed by the query.
            var form = new FormOrderDetails("DL10001");
            form.Show();
            Dialogs.Pump();
            Assert.False(unread());
            var chat = Ui.Field<ChatControl>(PanelOrderDetailsMessages.Instance, "chat");
            int total = OrderBLL.GetOrderMessages("DL10001", 1, 10).Total;
            Assert.Equal("张老板在吗", Dialogs.Shown(chat).Last());
            Assert.True(chat.ShowButtonMore);
            int first = Dialogs.Shown(chat).Count;

            // Clicking More loads page 2 and opens no message box. Every page-2 message except the
            // "center" ones must then be shown.
            Assert.Empty(Dialogs.Answer(Ui.Field<CcButton>(chat, "btnMore").PerformClick));
            var shown = Dialogs.Shown(chat);
            Assert.True(shown.Count > first);
            Assert.All(OrderBLL.GetOrderMessages("DL10001", 2, 10).Lists.Where(m => m.Position != "center"), m => Assert.Contains(m.Log_content, shown));
            Assert.Equal(total > 20, chat.ShowButtonMore);

            // The sent text becomes the only item on page 1 at a page size of 1, which makes it
            // the newest stored message.
            Assert.Empty(Dialogs.Answer(() => Send(chat, "今晚继续打")));
            Assert.Equal("今晚继续打", OrderBLL.GetOrderMessages("DL10001", 1, 1).Lists.Single().Log_content);
            Assert.Equal("今晚继续打", Dialogs.Shown(chat).Last());

            // shown was taken before the send, so the count grows by two: one for the sent text
            // and one for the pushed item. The null push therefore adds nothing.
            PanelOrderDetailsMessages.Instance.ShowSockeMessage(null);
            PanelOrderDetailsMessages.Instance.ShowSockeMessage(new OrderMsgBoxItem { Order_no = "DL10001", Send_nickname = "李四", Message = "已到星耀四", Time = "2024-05-01 10:00:00" });
            Assert.Equal(shown.Count + 2, Dialogs.Shown(chat).Count);
            Assert.Equal("已到星耀四", Dialogs.Shown(chat).Last());
            form.Close();
        }

        [Fact]
        public void DoublePlayListsTheAppliesLoadsThePickedOnesMessagesAndSends()
        {
            StubFixture.SignIn("lisi");
            var form = new FormDoublePlay("DL10001");
            form.Show();
            Dialogs.Pump();
            // Each list item reads as nickname, a full-width colon, then the application text. The
            // chat stays disabled while nothing is selected.
            var panel = form.panelMiddle.Controls.OfType<PanelDoubleDetails>().Single();
            var applies = Ui.Field<PanelApplyList>(panel, "_ApplyList");
            var list = Ui.Field<ListBox>(applies, "lstApply");
            var chat = Ui.Field<ChatControl>(panel, "chat");
            Assert.Equal(new[] { "王五：我玩打野，晚上八点后在线", "张三：中单法师，随时可以" }, list.Items.Cast<object>().Select(list.GetItemText));
            Assert.False(chat.Enabled);

            // Selecting an application shows its text as a first line, then that application's
            // stored history, and enables the chat.
            list.SelectedIndex = 0;
            var history = DoubleBLL.GetMessages(applies.GetCurrentApplyID()).Select(m => m.Content);
            Assert.Equal(new[] { "【双排申请】，申请内容：【我玩打野，晚上八点后在线】" }.Concat(history), Dialogs.Shown(chat));
            Assert.True(chat.Enabled);

            // The second application has no history, so only its intro line is shown.
            list.SelectedIndex = 1;
            int id = applies.GetCurrentApplyID();
            Assert.Equal(new[] { "【双排申请】，申请内容：【中单法师，随时可以】" }, Dialogs.Shown(chat));
            Assert.Empty(Dialogs.Answer(() => Send(chat, "今晚八点")));
            // btnOther sends the role name and confirms with a message box. Both sends are stored
            // in the order they were made.
            Assert.Equal(new[] { "角色名称发送成功。" }, Dialogs.Answer(Ui.Field<ButtonControl>(chat, "btnOther").Button.PerformClick));
            Assert.Equal(new[] { "今晚八点", "我的角色名称：孤影剑客" }, DoubleBLL.GetMessages(id).Select(m => m.Content));
            Assert.Equal("今晚八点", Dialogs.Shown(chat).Last());

            // Clearing the selection empties the chat and disables it again.
            list.SelectedIndex = -1;
            Assert.Empty(Dialogs.Shown(chat));
            Assert.False(chat.Enabled);
            form.Close();
        }
    }
}
