using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace ApiServer
{
    /// <summary>
    /// 订单：发布、列表、接手、撤销、异常、验收、完成、补款、加时、消息与图片
    /// </summary>
    public partial class StubServer
    {
        /// <summary>
        /// 订单状态 status 的名称，下标即状态值
        /// </summary>
        private static readonly string[] _StatusNames = { "", "未接手", "代练中", "待验收", "撤销中", "异常", "已完成", "已撤销", "仲裁中" };

        private static readonly string[] _OrderKeys = { "order_title", "server_code", "order_price", "order_add_price", "safe_money", "speed_money", "order_hours", "game_account", "game_pwd",
            "game_actor", "order_current", "order_content", "order_contact", "order_mobile", "order_qq", "publish_type", "publish_value" };

        private readonly List<Rec> _Orders = new List<Rec>(), _Msgs = new List<Rec>(), _Pics = new List<Rec>();
        private int _OrderSeq = 10001;

        private void MapOrder()
        {
            Map("/publisher/create", r =>
            {
                r.Need("order_title", "订单标题");
                decimal price = r.Dec("order_price");
                Check(price > 0, "订单价格必须大于 0");
                Check(r.Int("order_hours") > 0, "代练时限必须大于 0");
                PayPwd(r, price);
                var o = new Rec { { "order_no", "DL" + _OrderSeq++ }, { "publisher", r.Me.Name }, { "publisher_id", r.Me.Id }, { "soldier", "" }, { "soldier_id", 0 }, { "is_lock", 0 }, { "created_at", Now() } };
                Fill(o, r);
                _Orders.Add(o);
                Pay(r.Me, -price, price, "发布订单", o);
                Step(o, r, 1, "发布");
                return new { order_no = o["order_no"] };
            });
            Map("/publisher/edit", r =>
            {
                var o = Pub(r, 1);
                decimal diff = r.Dec("order_price") > 0 ? r.Dec("order_price") - o.D("order_price") : 0;
                if (diff != 0)
                {
                    PayPwd(r, diff);
                    Pay(r.Me, -diff, diff, "修改订单价格", o);
                }
                Fill(o, r);
                return Log(o, r.Me, "修改", "");
            });
            Map("/publisher/delete", r =>
            {
                var o = Pub(r, 1);
                Pay(r.Me, o.D("order_price"), -o.D("order_price"), "删除订单退回", o);
                _Orders.Remove(o);
                return null;
            });
            Map("/order/statics", r => Enumerable.Range(1, _StatusNames.Length - 1).ToDictionary(s => s.ToString(), s => _Orders.Count(o => o.I("publisher_id") == r.Me.Id && o.I("status") == s)));
            Map("/home/hall", r => Page(Sort(Filter(_Orders.Where(o => o.I("status") == 1), r, "", "", ""), r["order"]), r));
            Map("/soldier/my", r => Page(Sort(Filter(_Orders.Where(o => o.I("soldier_id") == r.Me.Id), r, "status", "day_start", "day_end"), r["order"]), r));
            Map("/publisher/my", r => Page(Sort(Filter(_Orders.Where(o => o.I("publisher_id") == r.Me.Id), r, "order_status", "start_date", "end_date"), r["order"]), r));
            Map("/order/detail", r =>
            {
                var o = Find(r["order_no"]);
                Check(o.I("status") == 1 || IsParty(o, r.Me), "您不是该订单的发单人或接手人");
                return o;
            });
            Map("/soldier/handle_check", r => TakeCheck(r));
            Map("/soldier/handle", r =>
            {
                var o = TakeCheck(r);
                decimal deposit = o.D("safe_money") + o.D("speed_money");
                PayPwd(r, deposit);
                Pay(r.Me, -deposit, deposit, "接单保证金", o);
                o["soldier"] = r.Me.Name;
                o["soldier_id"] = r.Me.Id;
                o["deposit"] = deposit;
                Step(o, r, 2, "接手");
                return o["order_no"];
            });
            Map("/order/revocation", r =>
            {
                var o = Party(r, 2, 3, 5);
                decimal pp = r.Dec("publisher_pay"), sp = r.Dec("soldier_pay");
                Check(pp >= 0 && pp <= o.D("order_price") && sp >= 0 && sp <= o.D("deposit"), "撤销金额超出订单价格或保证金");
                r.Need("reason", "撤销原因");
                PayPwd(r, 0);
                o["repeal_by"] = r.Me.Id;
                o["publisher_pay"] = pp;
                o["soldier_pay"] = sp;
                return Hold(o, r, 4, "申请撤销", r["reason"]);
            });
            Map("/order/cancel_revocation", r =>
            {
                var o = Party(r, 4);
                Check(o.I("repeal_by") == r.Me.Id, "只有申请人可以取消撤销申请");
                return Resume(o, r, "取消撤销");
            });
            Map("/order/agree_revocation", r =>
            {
                var o = Party(r, 4);
                Check(o.I("repeal_by") != r.Me.Id, "撤销申请需由对方同意");
                PayPwd(r, 0);
                Settle(o, o.D("publisher_pay"), o.D("soldier_pay"));
                return Step(o, r, 7, "同意撤销");
            });
            Map("/soldier/exception", r =>
            {
                var o = Party(r, 2, 3);
                o["exception_type"] = r.Need("type", "异常类型");
                return Hold(o, r, 5, "提交异常", r.Need("content", "异常说明"));
            });
            Map("/soldier/cancel_exception", r => Resume(Party(r, 5), r, "取消异常"));
            Map("/soldier/examine", r =>
            {
                var o = Sol(r, 2);
                AddPic(o, r);
                return Step(o, r, 3, "申请验收", r["content"]);
            });
            Map("/soldier/cancel_examine", r => Step(Sol(r, 3), r, 2, "取消验收"));
            Map("/publisher/over", r =>
            {
                var o = Pub(r, 2, 3);
                PayPwd(r, 0);
                Settle(o, o.D("order_price"), 0);
                return Step(o, r, 6, "确认完成");
            });
            Map("/order/kf_apply", r => Hold(Party(r, 2, 3, 4, 5), r, 8, "申请仲裁", r.Need("reason", "仲裁原因")));
            Map("/order/kf_revocation", r => Resume(Party(r, 8), r, "取消仲裁"));
            Map("/publisher/add_money", r =>
            {
                var o = Pub(r, 1, 2, 3, 5);
                decimal money = r.Dec("money");
                Check(money > 0, "追加金额必须大于 0");
                PayPwd(r, money);
                Pay(r.Me, -money, money, "追加赏金", o);
                o["order_price"] = o.D("order_price") + money;
                return Log(o, r.Me, "补款", "追加赏金 " + money + " 元");
            });
            Map("/publisher/add_time", r =>
            {
                var o = Pub(r, 1, 2, 3, 5);
                Check(r.Int("hour") > 0, "追加时间必须大于 0");
                o["order_hours"] = o.I("order_hours") + r.Int("hour");
                return Log(o, r.Me, "加时", "追加时间 " + r.Int("hour") + " 小时");
            });
            Map("/publisher/lock", r => SetLock(r, 1, "锁定"));
            Map("/publisher/unlock", r => SetLock(r, 0, "解锁"));
            Map("/publisher/change_account", r =>
            {
                var o = Pub(r);
                o["game_pwd"] = r.Need("game_pwd", "游戏密码");
                return Log(o, r.Me, "修改游戏密码", "");
            });
            Map("/soldier/star", r => Set(Pub(r, 6), r, "soldier_star", "type", "soldier_comment", "content"));
            Map("/publisher/star", r => Set(Sol(r, 6), r, "publisher_star", "type", "publisher_comment", "content"));
            Map("/publisher/set_color", r => Set(Pub(r), r, "publisher_color", "color"));
            Map("/publisher/set_note", r => Set(Pub(r), r, "publisher_note", "content"));
            Map("/soldier/set_color", r => Set(Sol(r), r, "soldier_color", "color"));
            Map("/soldier/set_note", r => Set(Sol(r), r, "soldier_note", "content"));
            Map("/order/record", r =>
            {
                string no = Party(r).S("order_no");
                return string.Join("\r\n", _Msgs.Where(m => m.S("order_no") == no && m.S("Position") == "center")
                    .Select(m => m.S("Created_at") + " " + m.S("Account_name") + " " + m.S("Log_type") + " " + m.S("Log_content")));
            });
            Map("/order/progress_list", r =>
            {
                string no = Party(r).S("order_no");
                var pics = _Pics.Where(p => p.S("order_no") == no).Reverse().ToList();
                pics.ForEach(p => ((HashSet<int>)p["read"]).Add(r.Me.Id));
                return Page(pics.Select(p => p.Pick("id", "account_name", "pic", "content", "created_at")), r);
            });
            Map("/order/progress_create", r => AddPic(Party(r), r));
            Map("/order/message_list", r =>
            {
                string no = Party(r).S("order_no");
                return Page(_Msgs.Where(m => m.S("order_no") == no).Reverse().Select(m =>
                {
                    var x = m.Pick("Position", "Log_type", "Log_content", "Account_name", "Head_pic", "Created_at");
                    if (m.S("Position") != "center") x["Position"] = m.I("from") == r.Me.Id ? "right" : "left";
                    return x;
                }), r);
            });
            Map("/order/message_create", r => Msg(Party(r), r.Me, "", "留言", r.Need("content", "消息内容")));
            Map("/order/message_read", r =>
            {
                string no = Party(r).S("order_no");
                foreach (var m in _Msgs.Where(m => m.S("order_no") == no)) ((HashSet<int>)m["read"]).Add(r.Me.Id);
                return null;
            });
            Map("/order/game_login", r => Sol(r, 2, 3).Pick("game_account", "game_pwd", "game_actor"));
        }

        private Rec Find(string orderNo)
        {
            Check(orderNo != "", "订单号不能为空");
            return _Orders.FirstOrDefault(o => o.S("order_no") == orderNo) ?? throw new Fail("订单不存在：" + orderNo);
        }

        private static bool IsParty(Rec o, Account a)
        {
            return o != null && (o.I("publisher_id") == a.Id || o.I("soldier_id") == a.Id);
        }

        /// <summary>
        /// 调用者为发单人或接手人的订单；给出 statuses 时订单须处于其中之一
        /// </summary>
        private Rec Party(Req r, params int[] statuses)
        {
            var o = Find(r["order_no"]);
            Check(IsParty(o, r.Me), "您不是该订单的发单人或接手人");
            Check(statuses.Length == 0 || statuses.Contains(o.I("status")), "订单当前状态为“" + _StatusNames[o.I("status")] + "”，不能进行此操作");
            return o;
        }

        private Rec Pub(Req r, params int[] statuses)
        {
            var o = Party(r, statuses);
            Check(o.I("publisher_id") == r.Me.Id, "只有发单人可以进行此操作");
            return o;
        }

        private Rec Sol(Req r, params int[] statuses)
        {
            var o = Party(r, statuses);
            Check(o.I("soldier_id") == r.Me.Id, "只有接手人可以进行此操作");
            return o;
        }

        private Rec TakeCheck(Req r)
        {
            var o = Find(r["order_no"]);
            Check(o.I("status") == 1, "订单已被接手");
            Check(o.I("publisher_id") != r.Me.Id, "不能接自己发布的订单");
            Check(o.I("is_lock") == 0, "订单已锁定");
            return o;
        }

        /// <summary>
        /// 核对支付密码，并确认可用余额够付 amount
        /// </summary>
        private static void PayPwd(Req r, decimal amount)
        {
            Check(r["pay_pwd"] != "", "请输入支付密码");
            Check(r.Me.PayPwd != "", "请先设置支付密码");
            Check(r["pay_pwd"] == r.Me.PayPwd, "支付密码错误");
            Check(r.Me.Money >= amount, "余额不足，请先充值");
        }

        /// <summary>
        /// 把请求里给了的订单字段写入订单；数值字段为 0 时视为未给
        /// </summary>
        private static void Fill(Rec o, Req r)
        {
            foreach (var k in _OrderKeys)
            {
                bool number = k.EndsWith("price") || k.EndsWith("money") || k == "order_hours";
                if (number && (r.Dec(k) != 0 || !o.ContainsKey(k))) o[k] = k == "order_hours" ? (object)r.Int(k) : r.Dec(k);
                else if (!number && (r[k] != "" || !o.ContainsKey(k))) o[k] = r[k];
            }
        }

        private IEnumerable<Rec> Filter(IEnumerable<Rec> orders, Req r, string statusKey, string from, string to)
        {
            return orders.Where(o => (statusKey == "" || r[statusKey] == "" || o.S("status") == r[statusKey])
                && (r["server_code"] == "" || o.S("server_code") == r["server_code"])
                && (r["kw"] == "" || (r["field"] != "" ? o.S(r["field"]) : o.S("order_no") + " " + o.S("order_title")).Contains(r["kw"]))
                && (r.Dec("price_start") <= 0 || o.D("order_price") >= r.Dec("price_start"))
                && (r.Dec("price_end") <= 0 || o.D("order_price") <= r.Dec("price_end"))
                && (r["is_lock"] == "" || o.S("is_lock") == r["is_lock"])
                && (r["log_unread"] != "1" || Unread(_Msgs, o, r.Me))
                && (r["pic_unread"] != "1" || Unread(_Pics, o, r.Me))
                && InDays(o, r, from, to));
        }

        private static bool Unread(List<Rec> items, Rec o, Account me)
        {
            return items.Any(m => m.S("order_no") == o.S("order_no") && !((HashSet<int>)m["read"]).Contains(me.Id));
        }

        /// <summary>
        /// 排序：order 为“字段”或“字段 desc”，未给时最新的在前
        /// </summary>
        private static IEnumerable<Rec> Sort(IEnumerable<Rec> orders, string order)
        {
            var m = Regex.Match(order, "^(\\w+?)(?:[ _](asc|desc))?$");
            if (!m.Success || !_OrderKeys.Contains(m.Groups[1].Value)) return orders.Reverse();
            return m.Groups[2].Value == "desc" ? orders.OrderByDescending(o => o[m.Groups[1].Value]) : orders.OrderBy(o => o[m.Groups[1].Value]);
        }

        /// <summary>
        /// 订单转入 status，并记一条系统消息；Hold 记下原状态，Resume 回到原状态
        /// </summary>
        private object Step(Rec o, Req r, int status, string type, string content = "")
        {
            o["status"] = status.ToString();
            o["status_name"] = _StatusNames[status];
            return Log(o, r.Me, type, content);
        }

        private object Hold(Rec o, Req r, int status, string type, string content)
        {
            o["prev_status"] = o.I("status");
            return Step(o, r, status, type, content);
        }

        private object Resume(Rec o, Req r, string type)
        {
            return Step(o, r, o.I("prev_status"), type);
        }

        private object SetLock(Req r, int isLock, string type)
        {
            var o = Pub(r);
            Check(o.I("is_lock") != isLock, "订单已" + type);
            o["is_lock"] = isLock;
            return Log(o, r.Me, type, r["reason"]);
        }

        private static object Set(Rec o, Req r, params string[] keyParams)
        {
            for (int i = 0; i < keyParams.Length; i += 2) o[keyParams[i]] = r[keyParams[i + 1]];
            return null;
        }

        /// <summary>
        /// 结清订单：发单人冻结的价格与接手人的保证金解冻，toSoldier 付给接手人，toPublisher 付给发单人
        /// </summary>
        private void Settle(Rec o, decimal toSoldier, decimal toPublisher)
        {
            decimal price = o.D("order_price"), deposit = o.D("deposit");
            Pay(Acc(o.I("publisher_id")), price - toSoldier + toPublisher, -price, "订单结算", o);
            Pay(Acc(o.I("soldier_id")), toSoldier + deposit - toPublisher, -deposit, "订单结算", o);
        }

        private object Log(Rec o, Account who, string type, string content)
        {
            return Msg(o, who, "center", type, content);
        }

        private object Msg(Rec o, Account who, string position, string type, string content)
        {
            _Msgs.Add(new Rec { { "order_no", o["order_no"] }, { "from", who.Id }, { "Position", position }, { "Log_type", type }, { "Log_content", content },
                { "Account_name", who.Name }, { "Head_pic", who.Avatar }, { "Created_at", Now() }, { "read", new HashSet<int> { who.Id } } });
            return null;
        }

        private object AddPic(Rec o, Req r)
        {
            _Pics.Add(new Rec { { "id", _NextId++ }, { "order_no", o["order_no"] }, { "account_name", r.Me.Name }, { "pic", Save(r, "progress") }, { "content", r["content"] },
                { "created_at", Now() }, { "read", new HashSet<int> { r.Me.Id } } });
            return null;
        }
    }
}
