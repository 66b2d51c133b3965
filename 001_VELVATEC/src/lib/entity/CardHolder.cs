/*
 * Carries one card's data as plain properties: card number, employee number, status, door code,
 * type and registration order, plus a link id and controller id. Each of the five constructors
 * fills a different subset. Any field a constructor skips keeps its default, null for strings and
 * 0 for ints. The two constructors that start with card_no and emp_no set link_id to "" and
 * ctrl_id to 0. The link and controller constructors leave emp_no and door_cod null.
 */
namespace VELVATEC.lib.entity
{
    /// <summary>
    /// 卡片持有者 
    /// </summary>
    class CardHolder
    {
        #region 实体属性
        /// <summary>
        /// This is null after the four-argument and five-argument link constructors are used
        /// without a value, and it is "" from the card_no-first constructors.
        /// </summary>
        private string _link_id;

        public string link_id
        {
            get { return _link_id; }
            set { _link_id = value; }
        }
        /// <summary>
        /// This is 0 from the card_no-first constructors.
        /// </summary>
        private int _ctrl_id;

        public int ctrl_id
        {
            get { return _ctrl_id; }
            set { _ctrl_id = value; }
        }
        
        /// <summary>
        /// 卡号
        /// </summary>
        private string _card_no;

        public string card_no
        {
            get { return _card_no; }
            set { _card_no = value; }
        }
        /// <summary>
        /// 员工编号
        /// </summary>
        private string _emp_no;

        public string emp_no
        {
            get { return _emp_no; }
            set { _emp_no = value; }
        }
        /// <summary>
        /// 卡状态
        /// </summary>
        private int _card_status;

        public int card_status
        {
            get { return _card_status; }
            set { _card_status = value; }
        }
        /// <summary>
        /// 控制门号
        /// </summary>
        private string _door_cod;

        public string door_cod
        {
            get { return _door_cod; }
            set { _door_cod = value; }
        }
        /// <summary>
        /// 卡片类型
        /// </summary>
        private int _card_type;

        public int card_type
        {
            get { return _card_type; }
            set { _card_type = value; }
        }
        /// <summary>
        /// 控制器登记顺序
        /// </summary>
        private int _seq;

        /// <summary>
        /// Only the eight-argument constructor and the five-argument link constructor set this;
        /// otherwise it stays 0.
        /// </summary>
        public int seq
        {
            get { return _seq; }
            set { _seq = value; }
        }
        #endregion //end实体属性
        /// <summary>
        /// 卡片持有者构造函数
        /// </summary>
        /// <param name="link_id">网卡标识</param>
        /// <param name="ctrl_id">控制器ID</param>
        /// <param name="card_no">卡号</param>
        /// <param name="emp_no">员工编号</param>
        /// <param name="card_status">卡状态</param>
        /// <param name="door_cod">控制门号</param>
        /// <param name="card_type">卡片类型</param>
        public CardHolder(string link_id, int ctrl_id, string card_no, string emp_no, int card_status, string door_cod, int card_type, int seq)
        {
            // This is the only constructor that assigns all eight fields.
            this._link_id = link_id;
            this._ctrl_id = ctrl_id;
            this._emp_no = emp_no;
            this._card_no = card_no;
            this._card_status = card_status;
            this._door_cod = door_cod;
            this._card_type = card_type;
            this._seq = seq;
        }
        /// <summary>
        /// 卡片持有者构造函数
        /// </summary>
        /// <param name="link_id">网卡标识</param>
        /// <param name="ctrl_id">控制器ID</param>
        /// <param name="card_no">卡号</param>
        /// <param name="card_type">卡片类型</param>
        public CardHolder(string link_id, int ctrl_id, string card_no, int card_type)
        {
            // Here emp_no and door_cod stay null, while card_status and seq stay 0.
            this._link_id = link_id;
            this._ctrl_id = ctrl_id;
            this._card_no = card_no;
            this._card_type = card_type;
        }
        public CardHolder(string link_id, int ctrl_id, string card_no, int card_type,int seq)
        {
            // This matches the four-argument link constructor but also records seq.
            this._link_id = link_id;
            this._ctrl_id = ctrl_id;
            this._card_no = card_no;
            this._card_type = card_type;
            this._seq = seq;
        }
        /// <summary>
        /// 卡片持有者构造函数
        /// </summary>
        /// <param name="card_no">卡号</param>
        /// <param name="emp_no">员工编号</param>
        /// <param name="door_cod">控制门号</param>
        /// <param name="card_type">卡片类型</param>
        public CardHolder(string card_no, string emp_no, string door_cod, int card_type)
        {
            // card_status is forced to 0, seq is left at 0, and link_id and ctrl_id are set
            // explicitly to "" and 0.
            this._emp_no = emp_no;
            this._card_no = card_no;
            this._door_cod = door_cod;
            this._card_type = card_type;
            this._card_status = 0;
            this._link_id = "";
            this._ctrl_id = 0;
        }
        /// <summary>
        /// 卡片持有者构造函数
        /// </summary>
        /// <param name="card_no"></param>
        /// <param name="emp_no"></param>
        /// <param name="door_cod"></param>
        /// <param name="card_type"></param>
        public CardHolder(string card_no, string emp_no, string door_cod, int card_type, int card_status)
        {
            // This is the same as the four-argument card_no constructor, except that card_status
            // comes from the caller.
            this._emp_no = emp_no;
            this._card_no = card_no;
            this._door_cod = door_cod;
            this._card_type = card_type;
            this._card_status = card_status;
            this._link_id = "";
            this._ctrl_id = 0;
        }
    }
}
