using System.ComponentModel;
using System.Windows.Forms;
using Client.Forms;

namespace Client.Helpers
{
    /// <summary>
    /// 安全设置类型
    /// </summary>
    public enum EnumSecuritySettingType
    {
        /// <summary>
        /// 登录密码
        /// </summary>
        [Description("登录密码")]
        LoginPass,
        /// <summary>
        /// 支付密码
        /// </summary>
        [Description("支付密码")]
        PayPass,
        /// <summary>
        /// 绑定手机
        /// </summary>
        [Description("绑定手机")]
        BindPhone,
        /// <summary>
        /// 实名认证
        /// </summary>
        [Description("实名认证")]
        ValidateTrueName
    }

    /// <summary>
    /// 设置类型
    /// </summary>
    public enum EnumSettingType
    {
        /// <summary>
        /// 个人设置
        /// </summary>
        [Description("个人设置")]
        Profile=0,
        /// <summary>
        /// 基本设置
        /// </summary>
        [Description("基本设置")]
        Basic,
        /// <summary>
        /// 安全设置
        /// </summary>
        [Description("安全设置")]
        Security,
        /// <summary>
        /// 游戏设置
        /// </summary>
        [Description("游戏设置")]
        Game
    }
}
