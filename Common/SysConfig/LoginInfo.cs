using System;
using Common;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;

namespace Common.SysConfig
{
    /// <summary>
    /// 登陆信息
    /// </summary>
   public class LoginInfo : IConfig
    {
        private List<LoginInfoItem> _Users;

        private int _MaxInfoNum;

        private bool _autoLogin;

        /// <summary>
        /// 当前用户信息
        /// </summary>
        public LoginInfoItem CurUser;

        /// <summary>
        /// CurUser is created before AutoLogin is assigned so the setter can reach it; with false
        /// it leaves KeepPassword as it is.
        /// </summary>
        public LoginInfo()
        {
            this._Users = new List<LoginInfoItem>();
            this.CurUser = new LoginInfoItem();
            this._MaxInfoNum = 10;
            this.AutoLogin = false;
        }


        /// <summary>
        /// 是否自动登录
        /// </summary>
        [XmlAttribute]
        public bool AutoLogin
        {
            get
            {
                return _autoLogin;
            }
            set
            {
                _autoLogin = value;
                if (CurUser != null)
                {
                    // AutoLogin true forces the current user to keep the password; false never
                    // clears an existing KeepPassword.
                    CurUser.KeepPassword = value || CurUser.KeepPassword;
                }
            }
        }

        /// <summary>
        /// 当前所有用户的登陆信息
        /// </summary>
        public List<LoginInfoItem> Users
        {
            // Each read removes at most one entry, the oldest at index 0, so a list two or more
            // over MaxInfoNum needs several reads to shrink.
            get
            {
                //超过默认设定值后，清除之前的用户数据
                if (this._Users.Count > this.MaxInfoNum)
                {
                    this._Users.RemoveAt(0);
                }
                return this._Users;
            }
            
        }

        /// <summary>
        /// 保存的最大用户信息
        /// </summary>
        [XmlAttribute]
        public int MaxInfoNum
        {
            get
            {
                // Stored values outside 1 to 20 read back as 10.
                if (this._MaxInfoNum < 1 || this._MaxInfoNum > 20)
                {
                    this._MaxInfoNum = 10;
                }
                return this._MaxInfoNum;
            }
            set
            {
                try
                {
                    // A setter value outside 1 to 20 becomes 5, not 10: 0 and 21 both store 5.
                    if (value < 1 || value > 20)
                    {
                        value = 5;
                    }
                    this._MaxInfoNum = value;
                }
                catch (Exception)
                {
                    this._MaxInfoNum = 5;
                }
            }
        }

        /// <summary>
        /// 清除所有用户的登陆信息
        /// </summary>
        public void Clear()
        {
            // Goes through Users, so one trimming step may run before the list is emptied.
            this.Users.Clear();
        }

        #region IConfig 成员

        public void SetDefault()
        {
            this.CurUser.SetDefault();
        }

        #endregion
    }

    /// <summary>
    /// 登陆信息
    /// </summary>
    public class LoginInfoItem : IConfig
    {
        /// <summary>
        /// 用户名
        /// </summary>
        [XmlAttribute]
        public string UserName;

        /// <summary>
        /// 密码
        /// </summary>
        [XmlIgnore]
        public string Password;

        /// <summary>
        /// The password as the file holds it: protected for the current Windows user (DPAPI),
        /// in base64. A value that does not unprotect, as written by older versions, is read as
        /// the plain password.
        /// </summary>
        [XmlAttribute("Password")]
        public string ProtectedPassword
        {
            get
            {
                if (string.IsNullOrEmpty(Password))
                {
                    return Password;
                }
                return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(Password), null, DataProtectionScope.CurrentUser));
            }
            set
            {
                try
                {
                    Password = Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(value), null, DataProtectionScope.CurrentUser));
                }
                catch (Exception)
                {
                    Password = value;
                }
            }
        }

        /// <summary>
        /// IP
        /// </summary>
        [XmlAttribute]
        public string IP;

        /// <summary>
        /// 端口
        /// </summary>
        [XmlAttribute]
        public string Port;

        /// <summary>
        /// 是否保存密码
        /// </summary>
        [XmlAttribute]
        public bool KeepPassword;

        public LoginInfoItem()
        {
            this.UserName = string.Empty;
            this.Password = string.Empty;
            this.IP = string.Empty;
            this.Port = string.Empty;
            KeepPassword = false;
        }

        #region IConfig 成员

        public void SetDefault()
        { }
        #endregion
    }
}
