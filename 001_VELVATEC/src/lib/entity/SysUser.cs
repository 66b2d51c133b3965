/*
 * Holds a login account, its password and its role. The constructor sets only the account and
 * password, so role stays 0 until it is assigned.
 */
using System;


namespace VELVATEC.lib.entity

{
    internal class SysUser
    {
        private String _user_id;
        /// <summary>
        ///  登录帐号
        /// </summary>
        public String user_id
        {
            get
            {
                return this._user_id;
            }
            set
            {
                if (this._user_id != value)
                    this._user_id = value;
            }
        }


        private String _pwd;
        /// <summary>
        /// 登录密码
        /// </summary>
        public String pwd
        {
            get
            {
                return this._pwd;
            }
            set
            {
                // The != operator compares string contents here, so an equal password leaves the
                // field as it is.
                if (this._pwd !=value)
                    this._pwd = value;
            }
        }

        private int _role;
        /// <summary>
        /// 帐号权限
        /// </summary>
        public int role
        {
            get
            {
                return this._role;
            }
            set
            {
                if (this._role != value)
                    this._role = value;
            }
        }

        /// <summary>
        /// Role is not a parameter, so callers must set it separately after construction.
        /// </summary>
        public SysUser(String user_id, String pwd)
        {
            this._user_id = user_id;
            this._pwd = pwd;
        }
    }
}
