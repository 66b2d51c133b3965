/*
 * Holds three on/off switches, for password, lock and alarm enable, all set together by the
 * constructor and each changeable afterwards through its own property.
 */
namespace VELVATEC.lib.entity
{
    class TzSetInfo
    {
        private bool _PwdEn;
        private bool _LockEn;
        private bool _AlarmEn;

        public bool PwdEn
        {
            get { return _PwdEn; }
            set { _PwdEn = value; }
        }
        public bool LockEn
        {
            get { return _LockEn; }
            set { _LockEn = value; }
        }
        public bool AlarmEn
        {
            get { return _AlarmEn; }
            set { _AlarmEn = value; }
        }


        public TzSetInfo(bool PwdEn, bool LockEn, bool AlarmEn)
        {
            _PwdEn = PwdEn;
            _LockEn = LockEn;
            _AlarmEn = AlarmEn;
        }
    }
}
