/*
 * Pairs a door group code with its description. The code can only be set through the constructor,
 * while the description can be changed later.
 */
using System;

namespace VELVATEC.lib.entity
{
    internal class DoorGroup
    {
        private String _door_cod;
        /// <summary>
        /// 门禁组代码
        /// </summary>
        public String door_cod
        {
            get
            {
                return this._door_cod;
            }
        }

        private String _desc;
        /// <summary>
        /// 门禁组说明
        /// </summary>
        public String desc
        {
            get
            {
                return this._desc;
            }
            set
            {
                // Assigning an equal string skips the write, and null is accepted as a value.
                if (this._desc != value)
                    this._desc = value;
            }
        }

        public DoorGroup(String door_cod, String desc)
        {
            this._door_cod = door_cod;
            this._desc = desc;
        }
    }
}
