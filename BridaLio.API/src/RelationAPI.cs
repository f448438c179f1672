/*
 * Wraps relation-management endpoints (user groups, trainers (教官), publishers (发图员) and the
 * combined relation list) as stateless static calls. Each call copies its arguments into a
 * SortedDictionary under the server's field names, creates a Helper<T> for one path with the
 * caller's token, and returns the result of SendGetRequestWithSign; every method in this class
 * uses that GET send. Numeric ids and flags are converted with ToString before being added, while
 * string parameters are added as given. The T of each Helper decides which model the reply is read
 * into, so two methods can share one path and still yield different types.
 */
using BridaLio.Models;
using System.Collections.Generic;

namespace BridaLio.API
{
    public class RelationAPI
    {
        #region A 用户分组

        /// <summary>
        /// 获取分组列表
        /// </summary>
        /// <param name="token"></param>
        /// <param name="type">分组类型：1=教官分组，2=发图员分组，3=渠道商分组</param>
        /// <returns></returns>
        public static Base<List<Group>> GetGroups(string token, string type)
        {
            SortedDictionary<string, string> param = new SortedDictionary<string, string>();

            // The type string is forwarded without parsing, so a value outside 1–3 reaches the
            // server unchanged.
            param.Add("type", type);

            Helper<List<Group>> helper = new Helper<List<Group>>("/api/dailian/relation_group/lists", token);
            return helper.SendGetRequestWithSign(param);
        }

        /// <summary>
        /// 新增分组，传入的分组类型和分组名称必需全部匹配，异常返回
        /// </summary>
        /// <param name="token"></param>
        /// <param name="title"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static Base<object> AddGroup(string token, string title, string type)
        {
            SortedDictionary<string, string> param = new SortedDictionary<string, string>();

            // title and type are the only fields. Sorted key order puts title before type
            // regardless of insertion order.
            param.Add("title", title);
            param.Add("type", type);

            Helper<object> helper = new Helper<object>("/api/dailian/relation_group/create", token);
            // Any rejection described in the summary surfaces only through the returned
            // Base<object>, since this method does not inspect the reply.
            return helper.SendGetRequestWithSign(param);

        }

        /// <summary>
        /// 修改分组，传入的分组类型和分组名称必需全部匹配，异常返回
        /// </summary>
        /// <param name="token"></param>
        /// <param name="groupId"></param>
        /// <param name="title"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static Base<object> UpdateGroup(string token, int groupId, string title, string type)
        {
            SortedDictionary<string, string> param = new SortedDictionary<string, string>();

            // The group is named by its numeric id, and its type is sent again alongside the new
            // title.
            param.Add("id", groupId.ToString());
            param.Add("title", title);
            param.Add("type", type);

            Helper<object> helper = new Helper<object>("/api/dailian/relation_group/edit", token);
            return helper.SendGetRequestWithSign(param);
        }

        /// <summary>
        /// 删除分组
        /// </summary>
        /// <param name="token"></param>
        /// <param name="groupId"></param>
        /// <returns></returns>
        public static Base<object> DeleteGroup(string token, int groupId)
        {
            SortedDictionary<string, string> param = new SortedDictionary<string, string>();

            // Deletion needs only the group id; the type is not sent, unlike create and edit.
            param.Add("id", groupId.ToString());

            Helper<object> helper = new Helper<object>("/api/dailian/relation_group/delete", token);
            return helper.SendGetRequestWithSign(param);
        }

        #endregion

        #region 教官

        /// <summary>
        /// 获取教官列表
        /// </summary>
        /// <param name="token"></param>
        /// <param name="keyword">搜索关键词</param>
        /// <param name="pageIndex">分页索引</param>
        /// <returns></returns>
        public static Base<ResTrainerList> GetSoldiers(string token, string keyword, int pageIndex)
        {
            SortedDictionary<string, string> param = new SortedDictionary<string, string>();

            // Paging works as in the other list calls: pageIndex 3 is sent as "3", and a null
            // keyword is stored as a null value because SortedDictionary accepts null values.
            param.Add("page", pageIndex.ToString());
            param.Add("keyword", keyword);

            // Trainers are listed from the relation/hall path rather than relation/lists, and the
            // reply is read as ResTrainerList.
            Helper<ResTrainerList> helper = new Helper<ResTrainerList>("/api/dailian/relation/hall", token);
            return helper.SendGetRequestWithSign(param);
        }

        /// <summary>
        /// 获取教官详细资料
        /// </summary>
        /// <param name="token"></param>
        /// <param name="soldierId"></param>
        /// <returns></returns>
        public static Base<TrainerDetails> GetSoldierDetails(string token, int soldierId)
        {
            SortedDictionary<string, string> param = new SortedDictionary<string, string>();

            // Details are looked up under the key id, not soldier_id, even though add, block and
            // delete use soldier_id for the same trainer.
            param.Add("id", soldierId.ToString());

            Helper<TrainerDetails> helper = new Helper<TrainerDetails>("/api/dailian/relation/detail", token);
            return helper.SendGetRequestWithSign(param);
        }

        /// <summary>
        /// 添加教官
        /// </summary>
        /// <param name="token"></param>
        /// <param name="soldierId"></param>
        /// <param name="groupId">分组</param>
        /// <param name="remark">备注</param>
        /// <returns></returns>
        public static Base<object> AddSoldier(string token, int soldierId, int groupId, string remark)
        {
            SortedDictionary<string, string> param = new SortedDictionary<string, string>();

            // Adding a trainer links soldier_id to group_id with a remark. groupId is an int, so
            // this method always sends a numeric group.
            param.Add("soldier_id", soldierId.ToString());
            param.Add("group_id", groupId.ToString());
            param.Add("remark", remark);

            Helper<object> helper = new Helper<object>("/api/dailian/relation/create_sd", token);
            return helper.SendGetRequestWithSign(param);
        }

        /// <summary>
        /// 修改教官分组和备注
        /// </summary>
        /// <param name="token"></param>
        /// <param name="soldierId"></param>
        /// <param name="groupId"></param>
        /// <param name="remark"></param>
        /// <param name="isBlack"></param>
        /// <returns></returns>
        public static Base<object> UpdateSoldier(string token, int soldierId, int groupId, string remark, string isBlack)
        {
            SortedDictionary<string, string> param = new SortedDictionary<string, string>();

            // Edit names the trainer by id, while add, block and delete use soldier_id, so each
            // key must stay paired with its own path.
            param.Add("id", soldierId.ToString());
            param.Add("group_id", groupId.ToString());
            param.Add("remark", remark);
            // isBlack is a string here but an int in BlackSoldier. This method sends the text as
            // given, while BlackSoldier converts 1 to "1".
            param.Add("is_black", isBlack);

            Helper<object> helper = new Helper<object>("/api/dailian/relation/edit_sd", token);
            return helper.SendGetRequestWithSign(param);
        }

        /// <summary>
        /// 限制/解除限制教官创建打包任务
        /// </summary>
        /// <param name="token"></param>
        /// <param name="soldierId"></param>
        /// <param name="isBlack"></param>
        /// <returns></returns>
        public static Base<object> BlackSoldier(string token, int soldierId, int isBlack)
        {
            SortedDictionary<string, string> param = new SortedDictionary<string, string>();

            param.Add("soldier_id", soldierId.ToString());
            // isBlack.ToString() turns 0 or 1 into "0" or "1", and any other int passes through as
            // its decimal text.
            param.Add("is_black", isBlack.ToString());

            Helper<object> helper = new Helper<object>("/api/dailian/relation/black_sd", token);
            return helper.SendGetRequestWithSign(param);
        }

        /// <summary>
        /// 从自已的菜单列表中删除教官资料
        /// </summary>
        /// <param name="token"></param>
        /// <param name="soldierId"></param>
        /// <returns></returns>
        public static Base<object> DeleteSoldier(string token, int soldierId)
        {
            SortedDictionary<string, string> param = new SortedDictionary<string, string>();

            // Removal is keyed by soldier_id alone; per the summary it only drops the trainer from
            // this account's own list.
            param.Add("soldier_id", soldierId.ToString());

            Helper<object> helper = new Helper<object>("/api/dailian/relation/delete_sd", token);
            return helper.SendGetRequestWithSign(param);
        }

        #endregion

        #region B 发图员

        /// <summary>
        /// 编辑发图员分组和名称备注
        /// </summary>
        /// <param name="token"></param>
        /// <param name="accountId"></param>
        /// <param name="groupId"></param>
        /// <param name="remark"></param>
        /// <param name="isBlack"></param>
        /// <returns></returns>
        public static Base<object> UpdatePublisher(string token, int accountId, int groupId, string remark, string isBlack)
        {
            SortedDictionary<string, string> param = new SortedDictionary<string, string>();

            // As with UpdateSoldier, edit uses the key id, while the publisher block and delete
            // calls use account_id.
            param.Add("id", accountId.ToString());
            param.Add("group_id", groupId.ToString());
            param.Add("remark", remark);
            // Calling ToString on the string isBlack yields the same text, so the value is sent as
            // given, unlike BlackPublisher, which converts an int.
            param.Add("is_black", isBlack.ToString());

            Helper<object> helper = new Helper<object>("/api/dailian/relation/edit_pub", token);
            return helper.SendGetRequestWithSign(param);
        }

        /// <summary>
        /// 限制/解除限制发图员
        /// </summary>
        /// <param name="token"></param>
        /// <param name="accountId"></param>
        /// <param name="isBlack"></param>
        /// <returns></returns>
        public static Base<object> BlackPublisher(string token, int accountId, int isBlack)
        {
            SortedDictionary<string, string> param = new SortedDictionary<string, string>();

            param.Add("account_id", accountId.ToString());
            // The flag is an int converted to text, mirroring BlackSoldier but keyed by
            // account_id.
            param.Add("is_black", isBlack.ToString());

            Helper<object> helper = new Helper<object>("/api/dailian/relation/black_pub", token);
            return helper.SendGetRequestWithSign(param);
        }

        /// <summary>
        /// 删除发图员
        /// </summary>
        /// <param name="token"></param>
        /// <param name="accountId"></param>
        /// <returns></returns>
        public static Base<object> DeletePublisher(string token, int accountId)
        {
            SortedDictionary<string, string> param = new SortedDictionary<string, string>();

            // Deletion sends only account_id, the same key the block call uses.
            param.Add("account_id", accountId.ToString());

            Helper<object> helper = new Helper<object>("/api/dailian/relation/delete_pub", token);
            return helper.SendGetRequestWithSign(param);
        }
        #endregion

        #region C 列表

        /// <summary>
        /// 获取客户合作列表
        /// </summary>
        /// <param name="token"></param>
        /// <param name="type"></param>
        /// <param name="keyword"></param>
        /// <param name="groupId"></param>
        /// <param name="isBlack"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public static Base<ResRelationList> GetRelations(string token, string type, string keyword, string groupId, string isBlack, int pageIndex)
        {
            SortedDictionary<string, string> param = new SortedDictionary<string, string>();

            // All five fields are added even when a filter is meant to be unused. A null groupId,
            // isBlack or keyword is stored as a null value, and how it is sent is up to the
            // helper.
            param.Add("page", pageIndex.ToString());
            param.Add("type", type);
            param.Add("group_id", groupId);
            param.Add("is_black", isBlack);
            param.Add("keyword", keyword);

            Helper<ResRelationList> helper = new Helper<ResRelationList>("/api/dailian/relation/lists", token);
            return helper.SendGetRequestWithSign(param);
        }

        /// <summary>
        /// Uses the same path and the same fields as GetRelations; only the Helper type differs, so
        /// the reply is read as ResSelChannelRelationList instead of ResRelationList.
        /// </summary>
        public static Base<ResSelChannelRelationList> GetChannelRelations(string token, string type, string keyword, string groupId, string isBlack, int pageIndex)
        {
            SortedDictionary<string, string> param = new SortedDictionary<string, string>();

            param.Add("page", pageIndex.ToString());
            param.Add("type", type);
            param.Add("group_id", groupId);
            param.Add("is_black", isBlack);
            param.Add("keyword", keyword);

            // Because the path matches GetRelations, the two methods must be kept in step if the
            // list endpoint's parameters change.
            Helper<ResSelChannelRelationList> helper = new Helper<ResSelChannelRelationList>("/api/dailian/relation/lists", token);
            return helper.SendGetRequestWithSign(param);
        }

        #endregion
    }
}
