/*
 * Shows the chat history of the order open in FormOrderDetails and lets the user send messages to
 * it. On load the order is marked as read; once shown, the first page is fetched from OrderBLL,
 * and each "more" click fetches the next page. Sent messages and pushed socket messages are
 * appended directly. Every added message raises _LoadedCount, which is compared with the server's
 * total to decide whether the "more" button stays visible. Entries positioned "center" are shown
 * as centered system labels built from their log type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Client.Forms;
using BridaLio.BLL;
using BridaLio.Models;
using BridaLio.Skins.Controls;
using BridaLio.Skins.Helpers;
using BridaLio.Tools;

namespace Client.Panels {
    public partial class PanelOrderDetailsMessages : Form {
        public PanelOrderDetailsMessages() {
            InitializeComponent();

            // The static Instance field points at the most recently constructed panel; each new
            // construction replaces it.
            Instance = this;
        }

        public static PanelOrderDetailsMessages Instance = null;

        private const int _PageSize = 10;
        /// <summary>
        /// Counts messages from page loads plus those sent or pushed into this panel.
        /// </summary>
        private int _LoadedCount = 0;
        private int _CurrentPage = 1;//当前最大为止

        /// <summary>
        /// 界面载入
        /// </summary>
        private void PanelOrderDetailsMessages_Load(object sender, EventArgs e) {
            // FormOrderDetails.Instance must already hold the order number before this panel
            // loads.
            ChangeReadStatus(FormOrderDetails.Instance.OrderNo);
        }

        private void PanelOrderDetailsMessages_Shown(object sender, EventArgs e) {
            LoadMessages();
        }

        /// <summary>
        /// 发送消息
        /// </summary>
        private bool SendMessage(string message) {
            // Invalid text returns false without contacting the server.
            if (!message.IsValid()) return false;

            // The call returns an error string, so a valid string here means the send failed.
            string resultMessage = LoadingHelper.Load<string>(FormOrderDetails.Instance, () => OrderBLL.SendOrderMessage(FormOrderDetails.Instance.OrderNo, message), true);
            if (resultMessage.IsValid()) {
                MsgBoxHelper.ShowError(resultMessage, this);
            }
            else {
                // The sent message is now part of the server's total, so it is counted to keep the
                // "more" check aligned with that total.
                _LoadedCount++;
                var chatMsg = new ChatMessage() {
                    IsSystem = false,
                    Avator = AccountHelper.GetAvator(),
                    Name = AccountHelper.GetNickName(),
                    Content = message,
                    Time = DateTime.Now,
                    Alignment = HorizontalAlignment.Right,
                    BackColor = ColorTranslator.FromHtml("#A3ABD2"),
                    ContentFont = new Font("微软雅黑", 9F)
                };
                chat.AddMessage(chatMsg, true, true);
            }

            // True only when the send reported no error.
            return !resultMessage.IsValid();
        }

        public void ShowSockeMessage(OrderMsgBoxItem res) {
            // A null push is ignored; otherwise it is counted and appended left-aligned as a
            // message from the other side.
            if (res == null) return;

            _LoadedCount++;
            var chatMsg = new ChatMessage() {
                IsSystem = false,
                Avator = res.Head_pic,
                Name = res.Send_nickname,
                Content = res.Message,
                Time = res.Time.ToDateTime(null),
                Alignment = HorizontalAlignment.Left,
                BackColor = Color.White,
                ContentColor = ColorTranslator.FromHtml("#566184"),
                ContentFont = new Font("微软雅黑", 9F)
            };
            chat.AddMessage(chatMsg, true, true);
        }

        private void ShowMore() {
            // Pages are 1-based, so the first click requests page 2.
            _CurrentPage++;
            LoadMessages();
        }

        /// <summary>
        /// 将订单的"阅读状态" 变为 "已读"
        /// </summary>
        /// <param name="orderNo"></param>
        private void ChangeReadStatus(string orderNo) {
            string msg = OrderBLL.ChangeReadStatus(orderNo);
            if (msg.IsValid()) {
                MsgBoxHelper.ShowError($"修改阅读状态失败：{msg.GetValue(true)}", this);
            }
        }

        /// <summary>
        /// 载入消息
        /// </summary>
        private void LoadMessages() {
            ResOrderMessageList res = LoadingHelper.Load<ResOrderMessageList>(FormOrderDetails.Instance, () => OrderBLL.GetOrderMessages(FormOrderDetails.Instance.OrderNo, _CurrentPage, _PageSize), true);

            if (res == null || res.Lists == null) return;

            //已经载入的数量
            _LoadedCount += res.Current_num;

            // Each page is sorted oldest first, and each source message expands to one or two chat
            // entries.
            var chatMessages = res.Lists.OrderBy(x => x.Created_at).Select(x => GetChatMessages(x));

            // Example: Total 25, page 1 returns 10, so 25 > 10 and the button stays; after pages 2
            // and 3 add 10 and 5, 25 > 25 is false and it hides.
            chat.ShowButtonMore = res.Total > _LoadedCount;

            List<ChatMessage> messages = new List<ChatMessage>();
            if (chatMessages != null && chatMessages.Any()) {
                foreach (var msgs in chatMessages) {
                    if (msgs == null || !msgs.Any()) continue;

                    messages.AddRange(msgs);
                }
            }

            // The last argument is true only for the first page.
            chat.AddMessages(messages, false, _CurrentPage == 1);
        }

        private List<ChatMessage> GetChatMessages(OrderMessage orderMsg) {
            var chatMsg = GetChatMessage(orderMsg);
            // A null source message produces null, which the loop in LoadMessages skips.
            if (chatMsg == null) return null;

            List<ChatMessage> messages = new List<ChatMessage>();

            //消息类别为 : center，则这条消息是系统消息
            bool isSystem = orderMsg.Position.Equals("center");
            // A system entry that has content yields two items: a centered log-type label, then
            // the content bubble; one without content becomes the label itself.
            if (isSystem) {
                if (orderMsg.Log_content.IsValid()) {
                    // A separate object is built so that the content bubble keeps its original
                    // text.
                    var chatMsg1 = GetChatMessage(orderMsg);
                    SetSystemMessage(chatMsg1, orderMsg.Log_type);
                    messages.Add(chatMsg1);
                }
                else {
                    SetSystemMessage(chatMsg, orderMsg.Log_type);
                }
            }

            messages.Add(chatMsg);

            return messages;
        }

        private ChatMessage GetChatMessage(OrderMessage orderMsg) {
            if (orderMsg == null) return null;

            // Messages from the current account are right-aligned with a purple background; all
            // other messages are left-aligned on white.
            bool isMe = AccountHelper.IsMe(orderMsg.Account_name);

            return new ChatMessage() {
                IsSystem = false,
                Avator = orderMsg.Head_pic,
                Name = orderMsg.Account_name,
                Content = orderMsg.Log_content,
                Time = orderMsg.Created_at.ToDateTime(null),
                Alignment = isMe ? HorizontalAlignment.Right : HorizontalAlignment.Left,
                BackColor = isMe ? ColorTranslator.FromHtml("#A3ABD2") : Color.White,
                ContentColor = isMe ? Color.White : ColorTranslator.FromHtml("#566184"),
                ContentFont = new Font("微软雅黑", 9F)
            };
        }

        /// <summary>
        /// 设置系统消息
        /// </summary>
        /// <param name="chatMsg"></param>
        private void SetSystemMessage(ChatMessage chatMsg, string logType) {
            if (chatMsg == null) return;

            chatMsg.IsSystem = true;
            chatMsg.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            // The original content is replaced by the log type in brackets.
            chatMsg.Content = $"【{logType.GetValue(true)}操作】";
            chatMsg.ContentColor = ColorTranslator.FromHtml("#A3ABD2");
            chatMsg.BackColor = Color.Transparent;
        }
    }
}
