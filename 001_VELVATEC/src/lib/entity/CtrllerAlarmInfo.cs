namespace VELVATEC.lib.entity
{
    /// <summary>
    /// Holds one controller's alarm flags and its overtime value. Values are stored exactly as
    /// given, with no checks.
    /// </summary>
    internal class CtrllerAlarmInfo
    {
        private bool _bCtrlAbnormal;
        public bool bCtrlAbnormal
        {
            get { return _bCtrlAbnormal; }
            set { _bCtrlAbnormal = value; }
        }

        private bool _bDoorOpl;
        public bool bDoorOpl
        {
            get { return _bDoorOpl; }
            set { _bDoorOpl = value; }
        }

        private int _overtime;
        public int overtime
        {
            get { return _overtime; }
            set { _overtime = value; }
        }

        public CtrllerAlarmInfo(bool bCtrlAbnormal, 
                                bool bDoorOpl,  
                                int overtime)
        {
            _bCtrlAbnormal = bCtrlAbnormal;
            _bDoorOpl = bDoorOpl;
            _overtime = overtime;
        }
    }
}
