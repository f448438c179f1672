using System;
using System.Linq;

namespace ApiServer
{
    /// <summary>
    /// 启动时的数据：账号写在 Accounts 里，其余数据由这些账号调用接口产生
    /// </summary>
    public partial class StubServer
    {
        /// <summary>
        /// 账号, 昵称, 登录密码, 支付密码, 余额, 手机号
        /// </summary>
        public static readonly string[][] Accounts =
        {
            new[] { "zhangsan", "张三", "123456", "111111", "1000", "13800000001" },
            new[] { "lisi", "李四", "123456", "222222", "500", "13800000002" },
            new[] { "wangwu", "王五", "123456", "333333", "300", "13800000003" },
        };

        private void Seed()
        {
            _Clock = DateTime.Now.AddHours(-5);
            for (int i = 0; i < Accounts.Length; i++)
            {
                var s = Accounts[i];
                _Accounts.Add(new Account { Id = i + 1, Name = s[0], Nick = s[1], Pwd = s[2], PayPwd = s[3], Money = decimal.Parse(s[4]), Mobile = s[5], Avatar = HOST + "/static/avatar" + (i + 1) + ".png" });
            }
            _News.Add(new Rec { { "id", 1 }, { "title", "平台上线公告" }, { "content", "欢迎使用代练平台，发单、接单、双排均已开放。" }, { "created_at", Now() } });
            _News.Add(new Rec { { "id", 2 }, { "title", "维护通知" }, { "content", "每周二 02:00-04:00 系统维护，期间暂停提现。" }, { "created_at", Now() } });

            // DL10001：张三发布，李四接手，双方留言，张三加时、补款
            As("zhangsan", "/publisher/create", "order_title", "王者荣耀 钻石二到星耀三", "server_code", "qq-android", "order_price", "120", "safe_money", "20", "speed_money", "10",
                "order_hours", "48", "pay_pwd", "111111", "game_account", "zs_wz001", "game_pwd", "wz123456", "game_actor", "孤影剑客", "order_current", "钻石二",
                "order_content", "星耀三，胜率不低于五成", "order_contact", "张先生", "order_mobile", "13800000001", "order_qq", "10001", "publish_type", "1", "publish_value", "");
            As("lisi", "/soldier/handle", "order_no", "DL10001", "pay_pwd", "222222");
            string[] chat = { "你好，订单我接了，今晚开始打", "好的，辛苦，尽量别掉星", "收到，先打两把看看状态", "已经连胜三把了", "不错，继续加油",
                "刚才遇到挂机队友掉了一颗星", "没关系，正常", "现在钻石一了", "今天能到星耀吗", "应该可以，再打五六把", "好，我晚点上线看看", "已到星耀五，明天继续" };
            for (int i = 0; i < chat.Length; i++)
            {
                As(i % 2 == 0 ? "lisi" : "zhangsan", "/order/message_create", "order_no", "DL10001", "content", chat[i]);
                if (i == 5) As("zhangsan", "/publisher/add_time", "order_no", "DL10001", "hour", "12");
                if (i == 8) As("zhangsan", "/publisher/add_money", "order_no", "DL10001", "money", "20", "pay_pwd", "111111");
            }
            As("zhangsan", "/order/message_read", "order_no", "DL10001");

            // DL10002：李四发布，王五接手；DL10003：王五发布，张三接手；DL10004：张三发布，在大厅里
            As("lisi", "/publisher/create", "order_title", "英雄联盟 黄金到铂金", "server_code", "lol-1", "order_price", "80", "order_hours", "72", "pay_pwd", "222222", "game_actor", "暗夜游侠");
            As("wangwu", "/soldier/handle", "order_no", "DL10002", "pay_pwd", "333333");
            As("wangwu", "/publisher/create", "order_title", "王者荣耀 星耀到王者", "server_code", "qq-android", "order_price", "150", "order_hours", "96", "pay_pwd", "333333", "game_actor", "北风");
            As("zhangsan", "/soldier/handle", "order_no", "DL10003", "pay_pwd", "111111");
            As("zhangsan", "/publisher/create", "order_title", "和平精英 皇冠到王牌", "server_code", "qq-ios", "order_price", "60", "order_hours", "24", "pay_pwd", "111111", "game_actor", "夜行者");

            // 李四在 DL10001 上发起双排，王五（DL10002）、张三（DL10003）申请，王五与李四聊了几句并发送角色名称
            As("lisi", "/double/invite", "order_no", "DL10001", "content", "星耀局缺一个打野");
            As("wangwu", "/double/apply", "order_no", "DL10002", "other_order_no", "DL10001", "content", "我玩打野，晚上八点后在线");
            As("zhangsan", "/double/apply", "order_no", "DL10003", "other_order_no", "DL10001", "content", "中单法师，随时可以");
            int apply = _Applies.First().I("Id");
            As("lisi", "/double/message_create", "apply_id", apply.ToString(), "content", "八点开一把试试？");
            As("wangwu", "/double/message_create", "apply_id", apply.ToString(), "content", "可以，我拉你");
            As("wangwu", "/double/send_role", "apply_id", apply.ToString());

            // 张三的职位、分组、教官与发图员
            As("zhangsan", "/post/create", "name", "客服", "description", "处理订单消息", "permission", "order.view,order.message");
            As("zhangsan", "/relation_group/create", "title", "常用教官", "type", "1");
            As("zhangsan", "/relation/create_sd", "soldier_id", "2", "group_id", _Groups.Last()["id"].ToString(), "remark", "上分稳");
            Relate(_Accounts[0], _Accounts[2], "2", 0, "合作发图员");
            _Clock = null;
        }

        /// <summary>
        /// 以某账号的身份调用一个接口，参数为 key, value, ...
        /// </summary>
        private void As(string account, string path, params string[] keyValues)
        {
            var r = new Req { Me = _Accounts.First(a => a.Name == account) };
            for (int i = 0; i < keyValues.Length; i += 2) r.P[keyValues[i]] = keyValues[i + 1];
            _Api[API + path](r);
        }
    }
}
