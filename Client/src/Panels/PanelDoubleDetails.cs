/*
 * Hosts a list of double-play applications beside a chat view and keeps the two in step. Load
 * embeds a PanelApplyList in pnlApplyList and subscribes to its load and clear events; Shown fills
 * that list from FormDoublePlay.Instance and picks which controls are visible. When the list
 * raises its load event, the chat is cleared, filled with the server history for the selected
 * application, and ends with a centred system line for the application itself. Sending a message
 * or the role name always targets the application ID the list reports as current.
 */
using BridaLio.BLL;
using BridaLio.Models;
using BridaLio.Skins.Controls;
using BridaLio.Skins.Helpers;
using BridaLio.Tools;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Client.Forms;

namespace Client.Panels
{
    public partial class PanelDoubleDetails : Form
    {
        /// <summary>
        /// Stays null until Load runs, and Shown and every chat handler dereference it, so they
        /// depend on Load having run first.
        /// </summary>
        PanelApplyList _ApplyList = null;
        public PanelDoubleDetails()
        {
            InitializeComponent();
        }

        private void PanelDoubleDetails_Load(object sender, EventArgs e)
        {
            // TopLevel must be false before a Form can be added to another control's Controls
            // collection; WinForms rejects a top-level control there.
            _ApplyList = new PanelApplyList() { TopLevel = false };
            _ApplyList.LoadMessageHandler += new LoadDoubleMessageHandler(LoadMessages);
            _ApplyList.ClearMessageHandler += new ClearDoubleMessageHandler(ClearMessages);
            _ApplyList.Show();
            this.pnlApplyList.Controls.Add(_ApplyList);
            // Chat input stays disabled until LoadMessages enables it for a selected application.
            EnableControls(false);
        }


        private void PanelDoubleDetails_Shown(object sender, EventArgs e)
        {
            if (FormDoublePlay.Instance != null)
            {
                // SetList's result chooses the layout: true shows list and chat, false shows only
                // the empty-state label. With no FormDoublePlay instance, visibility is left as
                // the designer set it.
                var has = _ApplyList.SetList(FormDoublePlay.Instance.DoubleDetails);
                if (has)
                {
                    this.pnlApplyList.Visible = true;
                    this.chat.Visible = true;
                    this.label1.Visible = false;
                }
                else
                {
                    this.pnlApplyList.Visible = false;
                    this.chat.Visible = false;
                    this.label1.Visible = true;
                }
            }
        }

        private bool SendMessage(string message)
        {
            if (!message.IsValid())
            {
                return false;
            }

            // An ID of zero or less means no application is selected, so nothing is sent and false
            // is returned.
            int applyId = _ApplyList.GetCurrentApplyID();
            if (applyId <= 0)
            {
                return false;
            }

            // Load returns an error string; a valid string means failure. The sent text is echoed
            // locally, right-aligned, only on success, and the return value is true exactly then.
            var err = LoadingHelper.Load(FormDoublePlay.Instance, () => (DoubleBLL.SendMsg(applyId, message)), true);
            if (err.IsValid())
            {
                MsgBoxHelper.ShowError(err, this);
            }
            else
            {
                ChatMessage msg = new ChatMessage()
                {
                    IsSystem = false,
                    Avator = AccountHelper.GetAvator(),
                    Name = AccountHelper.GetNickName(),
                    Content = message,
                    Time = DateTime.Now,
                    Alignment = HorizontalAlignment.Right,
                    BackColor = ColorTranslator.FromHtml("#A3ABD2")
                };
                chat.AddMessage(msg, true, true);
            }
            return !err.IsValid();
        }

        private void SendRole()
        {
            int applyId = _ApplyList.GetCurrentApplyID();
            if (applyId <= 0)
            {
                return;
            }

            // Same error convention as SendMessage: a valid string is shown as an error, otherwise
            // a confirmation is shown.
            var err = LoadingHelper.Load(FormDoublePlay.Instance, () => (DoubleBLL.SendRoleName(applyId)), true);
            if (err.IsValid())
            {
                MsgBoxHelper.ShowError(err, this);
            }
            else
            {
                MsgBoxHelper.ShowMessage("角色名称发送成功。", this);
            }
        }

        private void EnableControls(bool enabled)
        {
            this.chat.Enabled = enabled;

        }

        private void ClearMessages()
        {
            chat.ClearMessages();
            // Disabling after clearing keeps the user from sending with no application loaded.
            EnableControls(false);
        }

        private void LoadMessages(ResDoubleDetail detail)
        {
            try
            {
                chat.ClearMessages();
                // Enabled before the ID check, so the chat stays enabled even when no ID or no
                // history is found.
                EnableControls(true);

                int applyId = _ApplyList.GetCurrentApplyID();
                if (applyId <= 0)
                {
                    return;
                }

                var ret = LoadingHelper.Load(FormDoublePlay.Instance, () => (DoubleBLL.GetMessages(applyId)), true);
                if (ret == null || !ret.Any())
                {
                    return;
                }

                // Sorted on the raw Created_at value before conversion; the query is lazy, so
                // GetMessage runs while AddMessages enumerates it.
                var msgs = from x in ret.OrderBy(x => x.Created_at) select GetMessage(x);

                chat.AddMessages(msgs, false, true);
            }
            finally
            {
                // In finally, so the application's system line is added after any history on every
                // path, including the early returns and exceptions.
                if (detail != null)
                {
                    string invatemsg = string.Format("【双排申请】，申请内容：【{0}】", detail.Content.GetValue(true));
                    ChatMessage msg = new ChatMessage()
                    {
                        IsSystem = true,
                        Name = detail.Nickname.GetValue(true),
                        Content = invatemsg,
                        Alignment = HorizontalAlignment.Center,
                        ContentColor = ColorTranslator.FromHtml("#A3ABD2"),
                        BackColor = Color.Transparent,
                    };
                    chat.AddMessage(msg, false, true);
                }
            }
        }

        private ChatMessage GetMessage(ResDoubleMsg msg)
        {
            if (msg == null)
            {
                // A null source yields a null entry inside the sequence passed to AddMessages.
                return null;
            }

            // Own messages go right with the same fill used for locally sent ones; others go left
            // on white with a darker text colour.
            bool isMe = msg.Nickname.IsMe();
            return new ChatMessage()
            {
                IsSystem = false,
                Avator = msg.Head_pic,
                Name = msg.Nickname,
                Content = msg.Content,
                Time = msg.Created_at.ToDateTime(null),
                Alignment = isMe ? HorizontalAlignment.Right : HorizontalAlignment.Left,
                BackColor = isMe ? ColorTranslator.FromHtml("#A3ABD2") : Color.White,
                ContentColor = isMe ? Color.White : ColorTranslator.FromHtml("#566184"),
            };
        }
    }
}
