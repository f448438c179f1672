/*
 * Wraps each order endpoint of the remote service in one static method. The method copies its
 * arguments into a SortedDictionary under the wire key names and builds a Helper typed to the
 * expected response model, with the endpoint path and the caller's token. It then returns the
 * Base-wrapped result of a single Helper call, unchanged. Calls carrying pay_pwd or game_pwd go
 * through SendPostRequestWithSign, image uploads go through UploadFile, and every other call goes
 * through SendGetRequestWithSign. Nothing is kept between calls, and no call order between methods
 * is enforced here.
 */
using BridaLio.Models;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Web;

namespace BridaLio.API
{
    /// <summary>
    /// Has no fields, so calls share nothing through this class; each method builds its own
    /// dictionary and Helper.
    /// </summary>
    public class OrderAPI
    {
        /// <summary>
        /// 发布一个订单
        /// </summary>
        public static Base<ResOrderCreate> Create(string token, string title, string serverCode, decimal orderPrice, decimal addPrice, decimal safeMoney, decimal speedMoney,
            int orderHours, string payPass, string gameAcct, string gamePass, string roleName, string orderCurrent, string requirements, string orderContact, string orderMobile, string orderQQ,
            string publishType, string publishValue)
        {
            // A SortedDictionary enumerates keys in sorted order whatever the insertion order, so
            // the signed request always sees the same key order. Add throws on a duplicate key, so
            // each key is added once per method.
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("order_title", title);
            parameters.Add("server_code", serverCode);
            // decimal.ToString() with no format follows the current culture. For example, 12.5
            // becomes "12.5" under a culture with a point separator and "12,5" under one with a
            // comma, and that text is what gets sent.
            parameters.Add("order_price", orderPrice.ToString());
            parameters.Add("order_add_price", addPrice.ToString());
            parameters.Add("safe_money", safeMoney.ToString());
            parameters.Add("speed_money", speedMoney.ToString());
            parameters.Add("order_hours", orderHours.ToString());
            // pay_pwd and game_pwd take the caller's strings as given; SortedDictionary accepts a
            // null value, so what goes out for null depends on Helper.
            parameters.Add("pay_pwd", payPass);
            parameters.Add("game_account", gameAcct);
            parameters.Add("game_pwd", gamePass);
            parameters.Add("game_actor", roleName);
            parameters.Add("order_current", orderCurrent);
            parameters.Add("order_content", requirements);
            parameters.Add("order_contact", orderContact);
            parameters.Add("order_mobile", orderMobile);
            parameters.Add("order_qq", orderQQ);
            parameters.Add("publish_type", publishType);
            parameters.Add("publish_value", publishValue);
            // pwd_type is added as the constant "plain" beside pay_pwd in each method here that
            // sends pay_pwd.
            parameters.Add("pwd_type", "plain");
            // The type argument ResOrderCreate sets the type of the returned Base, and the path
            // picks the create endpoint.
            var helper = new Helper<ResOrderCreate>("/api/dailian/publisher/create", token);
            // Posted with signing; no check of the result is made before returning it.
            return helper.SendPostRequestWithSign(parameters);
        }

        /// <summary>
        /// 上传身份证 image：文件内嵌 Image;filename：文件名
        /// </summary>
        public static Base<object> UploadIDCard(string token, string fileName, FileStream image)
        {
            // Uploads send only "type"="form" as text fields; the file travels separately through
            // UploadFile.
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("type", "form");
            var helper = new Helper<object>("/api/dailian/user/validate_chid", token);
            // The FileStream is passed straight through and this method does not dispose it, so
            // the caller keeps ownership of the stream and its position.
            return helper.UploadFile(parameters, image, fileName);
        }

        /// <summary>
        /// 删除一个订单
        /// </summary>
        public static Base<object> Delete(string token, string orderNo)
        {
            var parameters = new SortedDictionary<string, string>();
            // Deletion needs only the order number and goes as a signed GET.
            parameters.Add("order_no", orderNo);
            var helper = new Helper<object>("/api/dailian/publisher/delete", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// 编辑逻辑与创建一个订单是一致的，只需要传输一个变动的内容，其他的参数可以不传输。
        /// 当修改价格的时候pay_pwd支付密码不能为空，修改了价格之外的内容则但支付密码不发送,
        /// 修改服务器区服的时候，如果当前区服不属于数据，修改将无法成功
        /// </summary>
        public static Base<object> Update(string token, string orderNo, string title, string serverCode, decimal orderPrice, decimal addPrice, decimal safeMoney,
            decimal speedMoney, int orderHours, string payPass, string gameAcct, string gamePass, string roleName, string orderCurrent, string requirements,
            string orderContact, string orderMobile, string orderQQ, string publishType, string publishValue)
        {
            // Uses the same keys as Create plus order_no, sent to the edit endpoint. Every field
            // is added whatever its value, so unchanged fields go out with whatever the caller
            // passes.
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("order_no", orderNo);
            parameters.Add("order_title", title);
            parameters.Add("server_code", serverCode);
            parameters.Add("order_price", orderPrice.ToString());
            parameters.Add("order_add_price", addPrice.ToString());
            parameters.Add("safe_money", safeMoney.ToString());
            parameters.Add("speed_money", speedMoney.ToString());
            parameters.Add("order_hours", orderHours.ToString());
            // pay_pwd is always added here, whether payPass holds a real password, an empty string
            // or null.
            parameters.Add("pay_pwd", payPass);
            parameters.Add("game_account", gameAcct);
            parameters.Add("game_pwd", gamePass);
            parameters.Add("game_actor", roleName);
            parameters.Add("order_current", orderCurrent);
            parameters.Add("order_content", requirements);
            parameters.Add("order_contact", orderContact);
            parameters.Add("order_mobile", orderMobile);
            parameters.Add("order_qq", orderQQ);
            parameters.Add("publish_type", publishType);
            parameters.Add("publish_value", publishValue);
            parameters.Add("pwd_type", "plain");
            var helper = new Helper<object>("/api/dailian/publisher/edit", token);
            return helper.SendPostRequestWithSign(parameters);
        }

        /// <summary>
        /// 获取我当前作为发单人的订单统计信息
        /// </summary>
        public static Base<ResOrderStat> QueryStat(string token)
        {
            // The empty dictionary still goes through the signed GET; the token alone identifies
            // whose statistics come back.
            var parameters = new SortedDictionary<string, string>();
            var helper = new Helper<ResOrderStat>("/api/dailian/order/statics", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// 查询可接订单大厅
        /// </summary>
        public static Base<ResHallTakeOrder> QueryOrderForTakeHall(string token, string chanType, int gameID, string serverCode, string title, string typeID, int minPirce,
            int maxPrice, string danStart, string danEnd, int pageIndex, int pageSize, string orderBy)
        {
            //chanType在线上传默认
            var parameters = new SortedDictionary<string, string>();
            // pageIndex and pageSize go out as "page" and "pagesize", the same keys every paged
            // call here uses.
            parameters.Add("page", pageIndex.ToString());
            parameters.Add("pagesize", pageSize.ToString());
            parameters.Add("server_code", serverCode);
            // typeID is a string here and is sent verbatim. gameID and the price bounds are ints
            // turned into text, so minPirce 0 and maxPrice 500 go out as "0" and "500".
            parameters.Add("type_id", typeID);
            parameters.Add("kw", title);
            parameters.Add("price_start", minPirce.ToString());
            parameters.Add("price_end", maxPrice.ToString());
            parameters.Add("game_id", gameID.ToString());
            parameters.Add("dan_start", danStart);
            parameters.Add("dan_end", danEnd);
            // chanType is sent under the key "type" and orderBy under "order".
            parameters.Add("type", chanType);
            parameters.Add("order", orderBy);
            var helper = new Helper<ResHallTakeOrder>("/api/dailian/home/hall", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// 查询我的接单
        /// </summary>
        public static Base<ResMyTakeOrder> QueryMyTakeOrders(string token, int pageIndex, int pageSize, string field, string keyword, string serverCode, int typeID, string isLock,
            string isPublic, string logUnread, string picUnread, string status, string cancelType, string dayStart, string dayEnd, int priceStart, int priceEnd, string sortBy)
        {
            // Builds the taker-side list query; string filters go verbatim, while typeID and the
            // price bounds are ints formatted with ToString.
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("page", pageIndex.ToString());
            parameters.Add("pagesize", pageSize.ToString());
            parameters.Add("field", field);
            parameters.Add("kw", keyword);
            parameters.Add("server_code", serverCode);
            // typeID is an int here, unlike QueryOrderForTakeHall's string, so a zero is sent as
            // "0" rather than left empty.
            parameters.Add("type_id", typeID.ToString());
            parameters.Add("is_lock", isLock);
            parameters.Add("is_public", isPublic);
            parameters.Add("log_unread", logUnread);
            parameters.Add("pic_unread", picUnread);
            parameters.Add("status", status);
            parameters.Add("cancel_type", cancelType);
            // The date range uses day_start/day_end here, while QueryPubOrders uses
            // start_date/end_date.
            parameters.Add("day_start", dayStart);
            parameters.Add("day_end", dayEnd);
            parameters.Add("price_start", priceStart.ToString());
            parameters.Add("price_end", priceEnd.ToString());
            // sortBy goes under "order", the same key the other list queries use for sorting.
            parameters.Add("order", sortBy);
            var helper = new Helper<ResMyTakeOrder>("/api/dailian/soldier/my", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// 查询我的发单
        /// </summary>
        public static Base<ResMyPubOrder> QueryPubOrders(string token, string orderStatus, int pageSize, int pageIndex, string serverCode, int typeID, int priceStart, int priceEnd,
            string startDate, string endDate, string field, string keyword, string isPublic, string logUnread, string picUnread, string sortBy)
        {
            // pageSize comes before pageIndex in this signature, the reverse of the other list
            // queries. The dictionary re-sorts keys, so only the argument order at call sites
            // matters.
            var parameters = new SortedDictionary<string, string>();
            // orderStatus goes under order_status, a key used only by this query.
            parameters.Add("order_status", orderStatus);
            parameters.Add("pagesize", pageSize.ToString());
            parameters.Add("page", pageIndex.ToString());
            parameters.Add("server_code", serverCode);
            parameters.Add("type_id", typeID.ToString());
            parameters.Add("price_start", priceStart.ToString());
            parameters.Add("price_end", priceEnd.ToString());
            parameters.Add("start_date", startDate);
            parameters.Add("end_date", endDate);
            parameters.Add("field", field);
            parameters.Add("kw", keyword);
            parameters.Add("is_public", isPublic);
            parameters.Add("log_unread", logUnread);
            parameters.Add("pic_unread", picUnread);
            parameters.Add("order", sortBy);
            // Publisher-side list; QueryMyTakeOrders covers the taker side through soldier/my.
            var helper = new Helper<ResMyPubOrder>("/api/dailian/publisher/my", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// 查询订单详情
        /// </summary>
        public static Base<Order> GetOrderDetail(string token, string orderNo)
        {
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("order_no", orderNo);
            // The Base result is typed as Order directly, with no wrapper model.
            var helper = new Helper<Order>("/api/dailian/order/detail", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// 接单
        /// </summary>
        public static Base<string> TakeOrder(string token, string orderNo, string payPwd, int force = 0)
        {
            // Taking an order posts the order number with the payment password.
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("order_no", orderNo);
            parameters.Add("pay_pwd", payPwd);
            // force defaults to 0 and is sent as "0" unless the caller passes another int.
            parameters.Add("force", force.ToString());
            parameters.Add("pwd_type", "plain");
            // The Base result is typed as string.
            var helper = new Helper<string>("/api/dailian/soldier/handle", token);
            return helper.SendPostRequestWithSign(parameters);
        }

        /// <summary>
        /// 申请撤销
        /// </summary>
        public static Base<object> ApplyRepeal(string token, string orderNo, string payByPublisher, string payBySoldier, string reason, string payPwd)
        {
            //payByPublisher：由发单人承担，传入1撤单，0不撤单；payBySoldier：由打手承担，传入1撤单，0不撤单

            var parameters = new SortedDictionary<string, string>();
            // The arguments cross: payBySoldier goes under soldier_pay and payByPublisher under
            // publisher_pay. Both are sent as the given strings.
            parameters.Add("order_no", orderNo);
            parameters.Add("soldier_pay", payBySoldier);
            parameters.Add("publisher_pay", payByPublisher);
            parameters.Add("reason", reason);
            // A payment password is required here, so the call is posted with pwd_type "plain".
            parameters.Add("pay_pwd", payPwd);
            parameters.Add("pwd_type", "plain");
            var helper = new Helper<object>("/api/dailian/order/revocation", token);
            return helper.SendPostRequestWithSign(parameters);
        }

        /// <summary>
        /// 撤销撤单申请
        /// </summary>
        public static Base<object> CancelRepeal(string token, string orderNo)
        {
            // Withdrawing a cancellation request needs only the order number, as a signed GET.
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("order_no", orderNo);
            var helper = new Helper<object>("/api/dailian/order/cancel_revocation", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// 对方同意撤单
        /// </summary>
        public static Base<object> AprovelRepeal(string token, string orderNo, string payPwd)
        {
            // Agreeing to the other side's cancellation takes the payment password and is
            // therefore posted.
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("order_no", orderNo);
            parameters.Add("pay_pwd", payPwd);
            parameters.Add("pwd_type", "plain");
            var helper = new Helper<object>("/api/dailian/order/agree_revocation", token);
            return helper.SendPostRequestWithSign(parameters);
        }

        /// <summary>
        /// 异常申请
        /// </summary>
        public static Base<object> ApplyException(string token, string orderNo, string type, string content)
        {
            //type：允许举报的类型（1登录异常；2操控异常；3游戏数据异常；4打手态度；5订单价格异常；6其他原因）
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("order_no", orderNo);
            // type is sent as the given string; the code does not check it against the listed
            // codes.
            parameters.Add("type", type);
            parameters.Add("content", content);
            // Goes through the soldier path as a signed GET, with the free-text content among the
            // signed parameters.
            var helper = new Helper<object>("/api/dailian/soldier/exception", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// 撤销异常申请
        /// </summary>
        public static Base<object> CancelException(string token, string orderNo)
        {
            // Withdrawing an exception report needs only the order number.
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("order_no", orderNo);
            var helper = new Helper<object>("/api/dailian/soldier/cancel_exception", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// 完成后 申请复核
        /// </summary>
        public static Base<object> ApplyCheck(string token, string orderNo, string fileName, Stream image, string content)
        {
            //filename：文件名
            //image：文件内嵌Image

            var parameters = new SortedDictionary<string, string>();
            // order_no and content travel as text fields next to the uploaded image.
            parameters.Add("order_no", orderNo);
            parameters.Add("content", content);
            parameters.Add("type", "form");
            var helper = new Helper<object>("/api/dailian/soldier/examine", token);
            // image is a Stream here rather than a FileStream, so any readable stream is accepted
            // at this layer; it is not disposed here.
            return helper.UploadFile(parameters, image, fileName);
        }

        /// <summary>
        /// 撤销复核
        /// </summary>
        public static Base<object> CancelCheck(string token, string orderNo)
        {
            // Withdrawing the review request needs only the order number, through
            // soldier/cancel_examine.
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("order_no", orderNo);
            var helper = new Helper<object>("/api/dailian/soldier/cancel_examine", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// 确认完结
        /// </summary>
        public static Base<object> ConfirmDone(string token, string orderNo, string payPwd)
        {
            // Confirming completion is posted with the payment password.
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("order_no", orderNo);
            parameters.Add("pay_pwd", payPwd);
            parameters.Add("pwd_type", "plain");
            // Publisher-side completion endpoint.
            var helper = new Helper<object>("/api/dailian/publisher/over", token);
            return helper.SendPostRequestWithSign(parameters);
        }

        /// <summary>
        /// 申请仲裁
        /// </summary>
        public static Base<object> ApplyArbitration(string token, string orderNo, string reason)
        {
            // The arbitration reason is sent as given through the kf_apply path.
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("order_no", orderNo);
            parameters.Add("reason", reason);
            var helper = new Helper<object>("/api/dailian/order/kf_apply", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// Withdraws an arbitration request by order number through kf_revocation, the counterpart
        /// of ApplyArbitration's kf_apply.
        /// </summary>
        public static Base<object> CancelApplyArbitration(string token, string orderNo)
        {
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("order_no", orderNo);
            var helper = new Helper<object>("/api/dailian/order/kf_revocation", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// 追加赏金
        /// </summary>
        public static Base<object> AddMoney(string token, string orderNo, string money, string payPwd)
        {
            // Adds to the reward on an order; posted because it carries pay_pwd.
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("order_no", orderNo);
            parameters.Add("pay_pwd", payPwd);
            // money is a string sent verbatim, unlike Create's decimal prices, so the caller
            // controls its format, for example "10.00".
            parameters.Add("money", money);
            parameters.Add("pwd_type", "plain");
            var helper = new Helper<object>("/api/dailian/publisher/add_money", token);
            return helper.SendPostRequestWithSign(parameters);
        }

        /// <summary>
        /// 追加时间
        /// </summary>
        public static Base<object> AddTime(string token, string orderNo, string hour)
        {
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("order_no", orderNo);
            // hour is also a string sent verbatim; no number check is made here.
            parameters.Add("hour", hour);
            var helper = new Helper<object>("/api/dailian/publisher/add_time", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// 锁定订单
        /// </summary>
        public static Base<object> LockOrder(string token, string orderNo, string reason)
        {
            // Locking sends the order number and a reason through publisher/lock.
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("order_no", orderNo);
            parameters.Add("reason", reason);
            var helper = new Helper<object>("/api/dailian/publisher/lock", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// 解锁订单
        /// </summary>
        public static Base<object> UnockOrder(string token, string orderNo, string reason)
        {
            // Same parameter shape as LockOrder; only the path, publisher/unlock, differs.
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("order_no", orderNo);
            parameters.Add("reason", reason);
            var helper = new Helper<object>("/api/dailian/publisher/unlock", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// 更改游戏账户密码
        /// </summary>
        public static Base<object> ChangeGamePwd(string token, string orderNo, string gamePwd)
        {
            // Sends the new game password for an order.
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("order_no", orderNo);
            parameters.Add("game_pwd", gamePwd);
            var helper = new Helper<object>("/api/dailian/publisher/change_account", token);
            // Posted like the pay_pwd calls, but no pwd_type key is added here.
            return helper.SendPostRequestWithSign(parameters);
        }

        /// <summary>
        /// 接单前检查
        /// </summary>
        public static Base<object> TakePreCheck(string token, string orderNo)
        {
            // Runs handle_check with only the order number. Nothing here makes callers run it
            // before TakeOrder; its result is returned for the caller to act on.
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("order_no", orderNo);
            var helper = new Helper<object>("/api/dailian/soldier/handle_check", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// 发单人给接手人打分
        /// </summary>
        public static Base<object> SetPublisherStar(string token, string orderNo, string type, string content)
        {
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("order_no", orderNo);
            parameters.Add("type", type);
            parameters.Add("content", content);
            // Sent to soldier/star; SetSoldierStar uses publisher/star with the same three keys.
            var helper = new Helper<object>("/api/dailian/soldier/star", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// 接手人给发单人打分
        /// </summary>
        public static Base<object> SetSoldierStar(string token, string orderNo, string type, string content)
        {
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("order_no", orderNo);
            parameters.Add("type", type);
            parameters.Add("content", content);
            // Same keys as SetPublisherStar; only the path differs.
            var helper = new Helper<object>("/api/dailian/publisher/star", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// Sets a highlight color on an order from the publisher side.
        /// </summary>
        public static Base<object> SetColorByPublisher(string token, string orderNo, string color)
        {
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("order_no", orderNo);
            // Removes every '#', so "#FF8800" is sent as "FF8800". A null color throws
            // NullReferenceException before any request is made.
            parameters.Add("color", color.Replace("#", string.Empty));
            var helper = new Helper<object>("/api/dailian/publisher/set_color", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// Stores a note on an order through the publisher path; content is sent as given.
        /// </summary>
        public static Base<object> SetNoteByPublisher(string token, string orderNo, string content)
        {
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("order_no", orderNo);
            parameters.Add("content", content);
            var helper = new Helper<object>("/api/dailian/publisher/set_note", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// Same as SetColorByPublisher but through the soldier path.
        /// </summary>
        public static Base<object> SetColorBySoldier(string token, string orderNo, string color)
        {
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("order_no", orderNo);
            // The same '#' stripping and null behaviour as the publisher version.
            parameters.Add("color", color.Replace("#", string.Empty));
            var helper = new Helper<object>("/api/dailian/soldier/set_color", token);
            return helper.SendGetRequestWithSign(parameters);

        }

        /// <summary>
        /// Same as SetNoteByPublisher through the soldier path.
        /// </summary>
        public static Base<object> SetNoteBySoldier(string token, string orderNo, string content)
        {
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("order_no", orderNo);
            parameters.Add("content", content);
            var helper = new Helper<object>("/api/dailian/soldier/set_note", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// 查询操作日志
        /// </summary>
        public static Base<string> QueryRecord(string token, string orderNo)
        {
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("order_no", orderNo);
            // The operation log comes back typed as a raw string rather than a model.
            var helper = new Helper<string>("/api/dailian/order/record", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// Pages through the progress pictures of one order.
        /// </summary>
        public static Base<ResOrderPictureList> GetOrderPictures(string token, string orderNo, int pageIndex, int pageSize)
        {
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("order_no", orderNo);
            // page and pagesize are ints formatted as text; no range check is made here.
            parameters.Add("page", pageIndex.ToString());
            parameters.Add("pagesize", pageSize.ToString());
            var helper = new Helper<ResOrderPictureList>("/api/dailian/order/progress_list", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// Pages through an order's messages with the same keys as GetOrderPictures.
        /// </summary>
        public static Base<ResOrderMessageList> GetOrderMessages(string token, string orderNo, int pageIndex, int pageSize)
        {
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("order_no", orderNo);
            parameters.Add("page", pageIndex.ToString());
            parameters.Add("pagesize", pageSize.ToString());
            var helper = new Helper<ResOrderMessageList>("/api/dailian/order/message_list", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// Posts a new message to an order, yet goes through a signed GET.
        /// </summary>
        public static Base<object> SendOrderMessage(string token, string orderNo, string content)
        {
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("order_no", orderNo);
            parameters.Add("content", content);
            var helper = new Helper<object>("/api/dailian/order/message_create", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// 将订单的消息标为已读
        /// </summary>
        public static Base<object> ChangeReadStatus(string token, string orderNo)
        {
            var parameters = new SortedDictionary<string, string>();
            // Marking messages as read is done per order, not per message.
            parameters.Add("order_no", orderNo);
            var helper = new Helper<object>("/api/dailian/order/message_read", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// Uploads a progress image with a caption; the counterpart listing is GetOrderPictures.
        /// </summary>
        public static Base<object> UploadOrderImage(string token, string orderNo, string fileName, Stream image, string content)
        {
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("order_no", orderNo);
            parameters.Add("content", content);
            parameters.Add("type", "form");
            var helper = new Helper<object>("/api/dailian/order/progress_create", token);
            // The stream is passed through untouched and is not disposed here.
            return helper.UploadFile(parameters, image, fileName);
        }

        /// <summary>
        /// Calls the game_login endpoint for an order as a signed GET with only the order number.
        /// </summary>
        public static Base<object> GameLogin(string token, string orderNo)
        {
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("order_no", orderNo);
            var helper = new Helper<object>("/api/dailian/order/game_login", token);
            return helper.SendGetRequestWithSign(parameters);
        }
    }
}
