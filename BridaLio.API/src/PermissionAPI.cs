/*
 * Wraps role (职位) and sub-account endpoints as static calls that each pack their arguments into a
 * SortedDictionary keyed by the server's field names. Each call then builds a Helper<T> bound to
 * one endpoint path and the caller's token, and returns that helper's Base<T> result directly. No
 * state is kept between calls, so the methods can be called in any order, and the token is passed
 * in every time. Role calls and the sub-account list and delete go through SendGetRequestWithSign,
 * while sub-account create and edit go through SendPostRequestWithSign. Because the dictionary is
 * sorted, parameters are enumerated in key order rather than the order they are added.
 */
using BridaLio.Models;
using System.Collections.Generic;

namespace BridaLio.API
{
    public class PermissionAPI
    {
        #region A 获取职位
        /// <summary>
        /// 获取职位列表
        /// </summary>
        /// <param name="token"></param>
        /// <returns>返回结果<see cref="Role"/>实体的列表</returns>
        public static Base<List<Role>> GetRoles(string token)
        {
            // No fields are added, so the helper is handed an empty parameter set, and the token
            // given to the Helper constructor is the only caller input.
            SortedDictionary<string, string> param = new SortedDictionary<string, string>();
            Helper<List<Role>> helper = new Helper<List<Role>>("/api/dailian/post/lists", token);
            return helper.SendGetRequestWithSign(param);
        }
        #endregion

        #region B 新增/更新/删除职位
        /// <summary>
        /// 新增职位
        /// </summary>
        /// <param name="token">秘钥</param>
        /// <param name="name">职位名称</param>
        /// <param name="desc">描述</param>
        /// <param name="permissions">权限字符串，以英文逗号（,）分隔每个权限的Code</param>
        /// <returns>返回为空</returns>
        public static Base<object> AddRole(string token, string name, string desc, string permissions)
        {
            SortedDictionary<string, string> param = new SortedDictionary<string, string>();

            // Add throws ArgumentException if a key repeats and ArgumentNullException for a null
            // key. Values may be null, so a null name or desc is stored as-is and left to the
            // helper.
            param.Add("name", name);
            param.Add("description", desc);
            // The permission codes go out under the singular key permission as the single
            // comma-separated string the caller built; the string is not split or checked here.
            param.Add("permission", permissions);

            Helper<object> helper = new Helper<object>("/api/dailian/post/create", token);
            return helper.SendGetRequestWithSign(param);
        }

        /// <summary>
        /// 更新职位
        /// </summary>
        /// <param name="token">秘钥</param>
        /// <param name="id">职位ID</param>
        /// <param name="name">职位名称</param>
        /// <param name="desc">描述</param>
        /// <param name="permissions">权限字符串，以英文逗号（,）分隔每个权限的Code</param>
        /// <returns>返回空值</returns>
        public static Base<object> UpdateRole(string token, string id, string name, string desc, string permissions)
        {
            SortedDictionary<string, string> param = new SortedDictionary<string, string>();

            // id is the only key beyond AddRole's three. In sorted order the keys come out as
            // description, id, name, permission.
            param.Add("id", id);
            param.Add("name", name);
            param.Add("description", desc);
            param.Add("permission", permissions);

            // Edit uses the same three field names as create plus id, so a change to the field
            // keys must be made in both methods.
            Helper<object> helper = new Helper<object>("/api/dailian/post/edit", token);
            return helper.SendGetRequestWithSign(param);
        }

        /// <summary>
        /// 删除职位
        /// </summary>
        /// <param name="token">秘钥</param>
        /// <param name="id">职位ID</param>
        /// <returns>返回空值</returns>
        public static Base<object> DeleteRole(string token, string id)
        {
            SortedDictionary<string, string> param = new SortedDictionary<string, string>();

            // Deletion sends nothing but the role id string, with no client-side check that it is
            // non-empty.
            param.Add("id", id);

            Helper<object> helper = new Helper<object>("/api/dailian/post/delete", token);
            return helper.SendGetRequestWithSign(param);
        }
        #endregion

        #region C 获取子账户列表
        /// <summary>
        /// 获取子账户列表
        /// </summary>
        /// <param name="token">秘钥</param>
        /// <param name="keyword">搜索关键词</param>
        /// <param name="pageIndex">分页索引</param>
        /// <returns>返回<see cref="ResStaffs"/>实体</returns>
        public static Base<ResStaffs> GetStaffs(string token, string keyword, int pageIndex)
        {
            SortedDictionary<string, string> param = new SortedDictionary<string, string>();

            // pageIndex is turned into its decimal text, so 2 becomes "2". When the dictionary is
            // walked, keyword comes before page because keys are sorted.
            param.Add("page", pageIndex.ToString());
            param.Add("keyword", keyword);

            Helper<ResStaffs> helper = new Helper<ResStaffs>("/api/dailian/sub_user/lists", token);
            return helper.SendGetRequestWithSign(param);
        }
        #endregion

        #region D 新增/更新/删除子账户列表
        /// <summary>
        /// 新增子账户
        /// </summary>
        /// <param name="token">秘钥</param>
        /// <param name="account">账号</param>
        /// <param name="nickname">昵称</param>
        /// <param name="pwd">密码（统一登录密码）</param>
        /// <param name="remarks">备注</param>
        /// <param name="roleID">职位ID</param>
        /// <returns>返回空值</returns>
        public static Base<object> AddStaff(string token, string account, string nickname, string pwd, int roleID, string remarks)
        {
            SortedDictionary<string, string> param = new SortedDictionary<string, string>();

            // The server's names differ from the parameter names: account becomes account_name and
            // nickname becomes truename.
            param.Add("account_name", account);
            param.Add("truename", nickname);
            // password and password_confirm always receive the same value, so the caller supplies
            // the password once and the confirmation pair matches by construction.
            param.Add("password", pwd);
            param.Add("password_confirm", pwd);
            // The role ID is sent as post_id, matching the /post/ paths the role methods above use
            // for the same entity.
            param.Add("post_id", roleID.ToString());
            param.Add("remark", remarks);

            Helper<object> helper = new Helper<object>("/api/dailian/sub_user/create", token);
            // Sub-account creation uses the POST send, unlike the role calls. The fields reach
            // SendPostRequestWithSign in sorted order: account_name, password, password_confirm,
            // post_id, remark, truename.
            return helper.SendPostRequestWithSign(param);
        }

        /// <summary>
        /// 更新子账户
        /// </summary>
        /// <param name="token">秘钥</param>
        /// <param name="accountID">账号ID</param>
        /// <param name="nickname">昵称</param>
        /// <param name="pwd">密码（统一登录密码）</param>
        /// <param name="roleID">职位ID</param>
        /// <param name="remarks">备注</param>
        /// <returns>返回空值</returns>
        public static Base<object> UpdateStaff(string token, int accountID, string nickname, string pwd, int roleID, string remarks)
        {
            SortedDictionary<string, string> param = new SortedDictionary<string, string>();

            // The account is identified by account_id, whereas role edit uses id. No account_name
            // is sent, so the login name is not part of this update.
            param.Add("account_id", accountID.ToString());
            param.Add("truename", nickname);
            param.Add("password", pwd);
            param.Add("password_confirm", pwd);
            param.Add("post_id", roleID.ToString());
            param.Add("remark", remarks);

            Helper<object> helper = new Helper<object>("/api/dailian/sub_user/edit", token);
            // Edit also goes through the POST send, like creation.
            return helper.SendPostRequestWithSign(param);
        }

        /// <summary>
        /// 删除子账户
        /// </summary>
        /// <param name="token">秘钥</param>
        /// <param name="id">账号ID</param>
        /// <returns>返回空值</returns>
        public static Base<object> DeleteStaff(string token, int id)
        {
            SortedDictionary<string, string> param = new SortedDictionary<string, string>();

            // Deletion uses account_id like the edit call but goes through the GET send rather
            // than POST.
            param.Add("account_id", id.ToString());

            Helper<object> helper = new Helper<object>("/api/dailian/sub_user/delete", token);
            return helper.SendGetRequestWithSign(param);
        }
        #endregion
    }
}
