using System;

namespace VELVATEC.lib.entity
{
  /// <summary>
  /// Holds one controller record identified by link_id and ctrl_id. Every property is a plain
  /// read/write over its backing field with no checks, so any value, including a null string, is
  /// kept exactly as given.
  /// </summary>
  class Controller
  {
    /// <summary>
    /// Sets only the identity and the description. Every other numeric field stays at 0 until a
    /// property setter assigns it.
    /// </summary>
    public Controller(string link_id, int ctrl_id, string desc)
    {
      _link_id = link_id;
      _ctrl_id = ctrl_id;
      _ctrl_desc = desc;
    }

    /// <summary>
    /// Fills everything except tz_pwd, tz_lock, tz_alarm and sys_pwd, which stay 0. Here open_time
    /// is the last parameter.
    /// </summary>
    public Controller(string link_id, int ctrl_id, string desc, int entry_mode, uint globa_pwd, int abnormal_alarm, int open_long_alarm, int overtime,int open_time)
    {
      _link_id = link_id;
      _ctrl_id = ctrl_id;
      _ctrl_desc = desc;
      _globa_pwd = globa_pwd;
      _ab_alarm = abnormal_alarm;
      _opl_alarm = open_long_alarm;
      _over_time = overtime;

      _entry_mode = entry_mode;

      _open_time = open_time;
    }

    /// <summary>
    /// Sets all thirteen fields. open_time comes after the three tz values and before sys_pwd, so
    /// callers must keep this positional order, because swapped int arguments still compile.
    /// </summary>
    public Controller(string link_id, int ctrl_id, string desc, int entry_mode, uint globa_pwd, int abnormal_alarm, int open_long_alarm, int overtime, int tz_pwd, int tz_lock, int tz_alarm, int open_time, uint sys_pwd)
    {
      _link_id = link_id;
      _ctrl_id = ctrl_id;
      _ctrl_desc = desc;
      _globa_pwd = globa_pwd;
      _ab_alarm = abnormal_alarm;
      _opl_alarm = open_long_alarm;
      _over_time = overtime;

      _entry_mode = entry_mode;
      _tz_pwd = tz_pwd;
      _tz_lock = tz_lock;
      _tz_alarm = tz_alarm;
      _open_time = open_time;
      _sys_pwd = sys_pwd;
    }

    #region Properties
    public string link_id
    {
      get { return _link_id; }
      set { _link_id = value; }
    }
    public int ctrl_id
    {
      get { return _ctrl_id; }
      set { _ctrl_id = value; }
    }
    public string ctrl_desc
    {
      get { return _ctrl_desc; }
      set { _ctrl_desc = value; }
    }
    public int entry_mode
    {
      get { return _entry_mode; }
      set { _entry_mode = value; }
    }
    /// <summary>
    /// Password values are unsigned 32-bit, so they range from 0 to 4294967295 and cannot hold
    /// negatives.
    /// </summary>
    public uint globa_pwd
    {
      get { return _globa_pwd; }
      set { _globa_pwd = value; }
    }
    public uint sys_pwd
    {
      get { return _sys_pwd; }
      set { _sys_pwd = value; }
    }
    public int opl_alarm
    {
      get { return _opl_alarm; }
      set { _opl_alarm = value; }
    }
    public int ab_alarm
    {
      get { return _ab_alarm; }
      set { _ab_alarm = value; }
    }
    public int over_time
    {
      get { return _over_time; }
      set { _over_time = value; }
    }
    public int tz_pwd
    {
      get { return _tz_pwd; }
      set { _tz_pwd = value; }
    }
    public int tz_lock
    {
      get { return _tz_lock; }
      set { _tz_lock = value; }
    }
    public int tz_alarm
    {
      get { return _tz_alarm; }
      set { _tz_alarm = value; }
    }
    public int open_time
    {
      get { return _open_time; }
      set { _open_time = value; }
    }
    #endregion
    #region private members
    /// <summary>
    /// Strings left unset by a constructor default to null, and numbers default to 0.
    /// </summary>
    private string _link_id;
    private int _ctrl_id;
    private string _ctrl_desc;
    private int _entry_mode;
    private UInt32 _globa_pwd;
    private UInt32 _sys_pwd;
    private int _opl_alarm;
    private int _ab_alarm;
    private int _over_time;
    private int _tz_pwd;
    private int _tz_lock;
    private int _tz_alarm;
    private int _open_time;
    #endregion
  }
}
