using System.Collections.Generic;
using System.Linq;

namespace ApiServer
{
    /// <summary>
    /// 资金、冻结、充值、提现记录与提现账户；余额的变动都经过 Pay
    /// </summary>
    public partial class StubServer
    {
        private readonly List<Rec> _MoneyLog = new List<Rec>(), _FreezeLog = new List<Rec>(), _Charges = new List<Rec>(), _Cash = new List<Rec>(), _Banks = new List<Rec>();
        private int _ChargeSeq = 1;

        private void MapMoney()
        {
            Map("/finance/money_log", r =>
            {
                var list = Records(_MoneyLog, r, "category").ToList();
                r.Change = list.Sum(x => x.D("amount")).ToString("0.00");
                return Page(list, r);
            });
            Map("/finance/freeze_log", r => Page(Records(_FreezeLog, r, "status"), r));
            Map("/finance/charge_log", r => Page(Records(_Charges, r, "status").Select(x => x.Pick("order_no", "type", "amount", "status", "created_at")), r));
            Map("/finance/cash_log", r => Page(Records(_Cash, r, "status"), r));
            Map("/finance/charge_create", r =>
            {
                Check(new[] { "alipay", "wechat" }.Contains(r.Need("type", "充值方式")), "不支持的充值方式");
                Check(r.Dec("amount") > 0, "充值金额必须大于 0");
                var c = new Rec { { "order_no", "CZ" + (100000 + _ChargeSeq++) }, { "owner", r.Me.Id }, { "type", r["type"] }, { "amount", r.Dec("amount") }, { "status", "0" }, { "created_at", Now() } };
                _Charges.Add(c);
                return c.Pick("order_no", "type", "amount", "status", "created_at");
            });
            Map("/finance/charge_check", r =>
            {
                var c = Own(_Charges, r, "order_no", "order_no", "充值单");
                Check(c.S("status") == "1", "尚未收到该充值单的付款，请完成支付后再查询");
                return c.Pick("order_no", "amount", "status");
            });
            // 只在替身里有：把一张充值单标为已付款并给账户加款，代替支付平台的回调
            MapTest("recharge_paid", r =>
            {
                var c = _Charges.FirstOrDefault(x => x.S("order_no") == r["order_no"]) ?? throw new Fail("充值单不存在：" + r["order_no"]);
                Check(c.S("status") == "0", "该充值单已付款");
                c["status"] = "1";
                Pay(Acc(c.I("owner")), c.D("amount"), 0, "充值", c);
                return c.Pick("order_no", "amount", "status");
            });
            Map("/finance/cash_apply", r =>
            {
                var bank = Own(_Banks, r, "id", "bank_id", "提现账户");
                Check(r.Dec("amount") > 0, "提现金额必须大于 0");
                PayPwd(r, r.Dec("amount"));
                var c = new Rec { { "order_no", "TX" + _NextId++ }, { "owner", r.Me.Id }, { "category", "提现" }, { "amount", r.Dec("amount") }, { "status", "0" },
                    { "remark", bank.S("bank_type") + " " + bank.S("bank_account") }, { "created_at", Now() } };
                _Cash.Add(c);
                Pay(r.Me, -r.Dec("amount"), 0, "提现", c);
                return new { order_no = c["order_no"] };
            });
            Map("/bank/lists", r => Mine(_Banks, r).Select(b => b.Pick("id", "bank_account", "bank_true_name", "bank_type")).ToList());
            Map("/bank/create", r =>
            {
                Check(!Mine(_Banks, r).Any(b => b.S("bank_account") == r["bank_account"]), "该提现账户已添加");
                return Add(_Banks, r, "bank_account", "提现账号", "bank_true_name", "收款人姓名", "bank_type", "账户类型");
            });
            Map("/bank/delete", r => _Banks.Remove(Own(_Banks, r, "id", "id", "提现账户")));
        }

        /// <summary>
        /// 调用者的记录，按 filterKey、订单号与起止日期过滤，最新的在前
        /// </summary>
        private static IEnumerable<Rec> Records(List<Rec> table, Req r, string filterKey)
        {
            return Mine(table, r).Where(x => (r[filterKey] == "" || x.S(filterKey) == r[filterKey]) && (r["order_no"] == "" || x.S("order_no") == r["order_no"])
                && InDays(x, r, "start_date", "end_date")).Reverse();
        }

        /// <summary>
        /// 账户余额变动：available 加到可用余额，locked 加到冻结金额，各记一条资金/冻结记录
        /// </summary>
        private void Pay(Account a, decimal available, decimal locked, string category, Rec about)
        {
            a.Money += available;
            a.Lock += locked;
            if (available != 0)
            {
                _MoneyLog.Add(new Rec { { "owner", a.Id }, { "order_no", about["order_no"] }, { "category", category }, { "amount", available }, { "status", "1" },
                    { "remark", "可用余额 " + a.Money.ToString("0.00") }, { "created_at", Now() } });
            }
            if (locked != 0)
            {
                _FreezeLog.Add(new Rec { { "owner", a.Id }, { "order_no", about["order_no"] }, { "category", category }, { "amount", locked }, { "status", locked > 0 ? "1" : "2" },
                    { "remark", locked > 0 ? "冻结" : "解冻" }, { "created_at", Now() } });
            }
        }
    }
}
