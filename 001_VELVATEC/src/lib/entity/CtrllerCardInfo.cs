/*
 * Holds three integers about a controller's cards and entry password, given in the constructor and
 * read or changed through properties.
 */
namespace VELVATEC.lib.entity
{
    internal class CtrllerCardInfo
    {
        private int _nMastCard;
        public int nMastCard
        {
            get
            {
                return this._nMastCard;
            }
            set
            {
                // An equal value skips the assignment. The stored result is the same either way.
                if (this._nMastCard != value)
                    this._nMastCard = value;
            }
        }

        private int _nUserCard;
        public int nUserCard
        {
            get
            {
                return this._nUserCard;
            }
            set
            {
                if (this._nUserCard != value)
                    this._nUserCard = value;
            }
        }

        private int _nEntryPwd;
        public int nEntryPwd
        {
            get
            {
                return this._nEntryPwd;
            }
            set
            {
                if (this._nEntryPwd != value)
                    this._nEntryPwd = value;
            }
        }

        /// <summary>
        /// The constructor writes the backing fields directly, without going through the property
        /// setters.
        /// </summary>
        public CtrllerCardInfo(int nMastCard, int nUserCard,int nEntryPwd)
        {
            this._nMastCard = nMastCard;
            this._nUserCard = nUserCard;
            this._nEntryPwd = nEntryPwd;
        }
    }
}
