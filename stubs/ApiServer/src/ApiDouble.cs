using System.Collections.Generic;
using System.Linq;

namespace ApiServer
{
    /// <summary>
    /// 双排：邀请、大厅、申请、申请下的消息与角色名称
    /// </summary>
    public partial class StubServer
    {
        private readonly List<Rec> _Applies = new List<Rec>();

        private void MapDouble()
        {
            Map("/double/hall", r => Page(_Orders.Where(o => o.I("is_double") == 1 && o.S("order_no") != r["order_no"] && o.S("order_title").Contains(r["kw"])
                && (r["is_online"] != "1" || Acc(o.I("double_by")).Token != null)).Reverse(), r));
            Map("/double/detail", r =>
            {
                string no = Party(r).S("order_no");
                return _Applies.Where(a => a.S("Order_no") == no).Select(a => a.Pick("Id", "Order_no", "Apply_order_no", "Nickname", "Head_pic", "Content", "Created_at")).ToList();
            });
            Map("/double/invite", r =>
            {
                var o = Party(r, 2);
                Check(o.I("is_double") == 0, "该订单已发起双排邀请");
                o["is_double"] = 1;
                o["double_by"] = r.Me.Id;
                return o["double_content"] = r["content"];
            });
            Map("/double/cancel_invite", r =>
            {
                var o = Party(r);
                Check(o.I("is_double") == 1, "该订单没有发起双排邀请");
                return o["is_double"] = 0;
            });
            Map("/double/apply", r =>
            {
                var mine = Party(r, 2);
                var other = Find(r["other_order_no"]);
                Check(other.I("is_double") == 1, "对方订单没有发起双排邀请");
                Check(other != mine, "不能申请与自己的订单双排");
                Check(!_Applies.Any(a => a.S("Order_no") == other.S("order_no") && a.S("Apply_order_no") == mine.S("order_no")), "已申请过该订单的双排");
                var apply = new Rec { { "Id", _NextId++ }, { "Order_no", other["order_no"] }, { "Apply_order_no", mine["order_no"] }, { "Nickname", r.Me.Nick },
                    { "Head_pic", r.Me.Avatar }, { "Content", r["content"] }, { "Created_at", Now() }, { "msgs", new List<Rec>() } };
                _Applies.Add(apply);
                return new { id = apply["Id"] };
            });
            Map("/double/message_list", r => Apply(r)["msgs"]);
            Map("/double/message_create", r => DoubleMsg(Apply(r), r.Me, r.Need("content", "消息内容")));
            Map("/double/send_role", r =>
            {
                var apply = Apply(r);
                // 调用者是接手人的那一单优先，否则为他发布的那一单
                var both = _Orders.Where(x => x.S("order_no") == apply.S("Order_no") || x.S("order_no") == apply.S("Apply_order_no"));
                var o = both.FirstOrDefault(x => x.I("soldier_id") == r.Me.Id) ?? both.First(x => IsParty(x, r.Me));
                Check(o.S("game_actor") != "", "订单没有填写角色名称");
                return DoubleMsg(apply, r.Me, "我的角色名称：" + o.S("game_actor"));
            });
        }

        /// <summary>
        /// 调用者参与的一条双排申请（两单之一的发单人或接手人）
        /// </summary>
        private Rec Apply(Req r)
        {
            var a = _Applies.FirstOrDefault(x => x.I("Id") == r.Int("apply_id")) ?? throw new Fail("双排申请不存在");
            Check(_Orders.Any(o => (o.S("order_no") == a.S("Order_no") || o.S("order_no") == a.S("Apply_order_no")) && IsParty(o, r.Me)), "您不是该双排申请的参与者");
            return a;
        }

        private object DoubleMsg(Rec apply, Account who, string content)
        {
            ((List<Rec>)apply["msgs"]).Add(new Rec { { "Nickname", who.Nick }, { "Head_pic", who.Avatar }, { "Content", content }, { "Created_at", Now() } });
            return null;
        }
    }
}
