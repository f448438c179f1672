using System.Collections.Generic;
using System.Linq;

namespace ApiServer
{
    /// <summary>
    /// 职位、子账号、分组、教官、发图员与合作关系
    /// </summary>
    public partial class StubServer
    {
        private readonly List<Rec> _Roles = new List<Rec>(), _Staff = new List<Rec>(), _Groups = new List<Rec>(), _Relations = new List<Rec>();

        private void MapPeople()
        {
            Map("/post/lists", r => Mine(_Roles, r).Select(x => x.Pick("id", "name", "description", "permission")).ToList());
            Map("/post/create", r =>
            {
                Check(!Mine(_Roles, r).Any(x => x.S("name") == r["name"]), "职位名称已存在");
                return Add(_Roles, r, "name", "职位名称", "description", "", "permission", "");
            });
            Map("/post/edit", r =>
            {
                var x = Own(_Roles, r, "id", "id", "职位");
                r.Need("name", "职位名称");
                return Set(x, r, "name", "name", "description", "description", "permission", "permission");
            });
            Map("/post/delete", r =>
            {
                var x = Own(_Roles, r, "id", "id", "职位");
                Check(!Mine(_Staff, r).Any(s => s.I("post_id") == x.I("id")), "该职位下还有子账号，不能删除");
                return _Roles.Remove(x);
            });
            Map("/sub_user/lists", r => Page(Mine(_Staff, r).Where(s => (s.S("account_name") + s.S("truename")).Contains(r["keyword"]))
                .Select(s => s.Pick("account_id", "account_name", "truename", "post_id", "remark")), r));
            Map("/sub_user/create", r =>
            {
                string name = r.Need("account_name", "账号");
                Check(!_Accounts.Any(a => a.Name == name) && !_Staff.Any(s => s.S("account_name") == name), "账号已存在");
                CheckStaff(r, true);
                Add(_Staff, r, "account_name", "账号", "truename", "", "remark", "", "password", "");
                var x = _Staff.Last();
                x["account_id"] = x["id"];
                x["post_id"] = r.Int("post_id");
                return new { account_id = x["id"] };
            });
            Map("/sub_user/edit", r =>
            {
                var x = Own(_Staff, r, "account_id", "account_id", "子账号");
                CheckStaff(r, false);
                x["post_id"] = r.Int("post_id");
                if (r["password"] != "") x["password"] = r["password"];
                return Set(x, r, "truename", "truename", "remark", "remark");
            });
            Map("/sub_user/delete", r => _Staff.Remove(Own(_Staff, r, "account_id", "account_id", "子账号")));

            Map("/relation_group/lists", r => Mine(_Groups, r).Where(g => r["type"] == "" || g.S("type") == r["type"]).Select(g => g.Pick("id", "title", "type")).ToList());
            Map("/relation_group/create", r =>
            {
                Check(new[] { "1", "2", "3" }.Contains(r.Need("type", "分组类型")), "分组类型无效");
                Check(!Mine(_Groups, r).Any(g => g.S("type") == r["type"] && g.S("title") == r["title"]), "分组名称已存在");
                return Add(_Groups, r, "title", "分组名称", "type", "分组类型");
            });
            Map("/relation_group/edit", r =>
            {
                var g = Own(_Groups, r, "id", "id", "分组");
                Check(g.S("type") == r["type"], "分组类型不匹配");
                r.Need("title", "分组名称");
                return Set(g, r, "title", "title");
            });
            Map("/relation_group/delete", r =>
            {
                var g = Own(_Groups, r, "id", "id", "分组");
                foreach (var x in Mine(_Relations, r).Where(x => x.I("group_id") == g.I("id"))) x["group_id"] = 0;
                return _Groups.Remove(g);
            });

            Map("/relation/hall", r => Page(_Accounts.Where(a => a != r.Me && (a.Name + a.Nick).Contains(r["keyword"])).Select(a => Trainer(a, r)), r));
            Map("/relation/detail", r => Trainer(Acc(r.Int("id")) ?? throw new Fail("教官不存在"), r));
            Map("/relation/create_sd", r =>
            {
                var a = Acc(r.Int("soldier_id"));
                Check(a != null && a != r.Me, "教官不存在");
                Check(Rel(r, "1", a.Id) == null, "该教官已在您的列表中");
                CheckGroup(r, "1");
                Relate(r.Me, a, "1", r.Int("group_id"), r["remark"]);
                return null;
            });
            Map("/relation/edit_sd", r => EditRel(r, "1", "id"));
            Map("/relation/black_sd", r => Set(RelOf(r, "1", "soldier_id"), r, "is_black", "is_black"));
            Map("/relation/delete_sd", r => _Relations.Remove(RelOf(r, "1", "soldier_id")));
            Map("/relation/edit_pub", r => EditRel(r, "2", "id"));
            Map("/relation/black_pub", r => Set(RelOf(r, "2", "account_id"), r, "is_black", "is_black"));
            Map("/relation/delete_pub", r => _Relations.Remove(RelOf(r, "2", "account_id")));
            Map("/relation/lists", r => Page(Mine(_Relations, r).Where(x => (r["type"] == "" || x.S("type") == r["type"])
                && (r["group_id"] == "" || x.S("group_id") == r["group_id"]) && (r["is_black"] == "" || x.S("is_black") == r["is_black"])
                && (x.S("account_name") + x.S("nickname") + x.S("remark")).Contains(r["keyword"])), r));
        }

        private static IEnumerable<Rec> Mine(List<Rec> table, Req r)
        {
            return table.Where(x => x.I("owner") == r.Me.Id);
        }

        /// <summary>
        /// 调用者的一条记录，其 key 等于请求参数 param，否则“{what}不存在”
        /// </summary>
        private static Rec Own(List<Rec> table, Req r, string key, string param, string what)
        {
            string id = r.Need(param, what + "ID");
            return Mine(table, r).FirstOrDefault(x => x.S(key) == id) ?? throw new Fail(what + "不存在：" + id);
        }

        /// <summary>
        /// 新建一条属于调用者的记录：keyLabels 为 字段, 名称, ...（名称为空的字段可不填）
        /// </summary>
        private object Add(List<Rec> table, Req r, params string[] keyLabels)
        {
            var x = new Rec { { "id", _NextId++ }, { "owner", r.Me.Id }, { "created_at", Now() } };
            for (int i = 0; i < keyLabels.Length; i += 2) x[keyLabels[i]] = keyLabels[i + 1] == "" ? r[keyLabels[i]] : r.Need(keyLabels[i], keyLabels[i + 1]);
            table.Add(x);
            return new { id = x["id"] };
        }

        private void CheckStaff(Req r, bool create)
        {
            Check(!create || r["password"] != "", "密码不能为空");
            Check(r["password"] == r["password_confirm"], "两次输入的密码不一致");
            Check(r.Int("post_id") == 0 || Mine(_Roles, r).Any(x => x.I("id") == r.Int("post_id")), "职位不存在");
        }

        private void CheckGroup(Req r, string type)
        {
            Check(r.Int("group_id") == 0 || Mine(_Groups, r).Any(g => g.I("id") == r.Int("group_id") && g.S("type") == type), "分组不存在");
        }

        private Rec Rel(Req r, string type, int accountId)
        {
            return Mine(_Relations, r).FirstOrDefault(x => x.S("type") == type && x.I("account_id") == accountId);
        }

        private Rec RelOf(Req r, string type, string param)
        {
            return Rel(r, type, r.Int(param)) ?? throw new Fail((type == "1" ? "教官" : "发图员") + "不在您的列表中");
        }

        private object EditRel(Req r, string type, string param)
        {
            var x = RelOf(r, type, param);
            CheckGroup(r, type);
            x["group_id"] = r.Int("group_id");
            return Set(x, r, "remark", "remark", "is_black", "is_black");
        }

        private void Relate(Account owner, Account a, string type, int groupId, string remark)
        {
            _Relations.Add(new Rec { { "id", _NextId++ }, { "owner", owner.Id }, { "account_id", a.Id }, { "account_name", a.Name }, { "nickname", a.Nick }, { "type", type },
                { "group_id", groupId }, { "remark", remark }, { "is_black", "0" } });
        }

        private object Trainer(Account a, Req r)
        {
            var x = Rel(r, "1", a.Id);
            return new { id = a.Id, account_name = a.Name, nickname = a.Nick, head_pic = a.Avatar, group_id = x?.I("group_id") ?? 0, remark = x?.S("remark") ?? "", is_black = x?.S("is_black") ?? "0" };
        }
    }
}
