/*
 * Holds one communication link's data as five plain settable properties, with no validation or
 * behavior of its own.
 */
namespace VELVATEC.lib.entity
{
    internal class CommLink
    {
        /// <summary>
        /// Leaves link_id and link_desc null, com_port 0, and port_ok and sel false until they are
        /// set.
        /// </summary>
        public CommLink()
        { }
        public CommLink(string link_id, string link_desc, int com_port, bool port_ok, bool sel)
        {
            // Assigns through the properties, so each argument lands unchanged in its backing
            // field.
            this.link_id = link_id;
            this.link_desc = link_desc;
            this.com_port = com_port;
            this.port_ok = port_ok;
            this.sel = sel;
        }

        private string _link_id;
        public string link_id
        {
            get { return _link_id; }
            set { _link_id = value; }
        }

        private string _link_desc;
        public string link_desc
        {
            get { return _link_desc; }
            set { _link_desc = value; }
        }

        /// <summary>
        /// Stored as given, with no range check on the port number.
        /// </summary>
        private int _com_port;
        public int com_port
        {
            get { return _com_port; }
            set { _com_port = value; }
        }

        private bool _port_ok;
        public bool port_ok
        {
            get { return _port_ok; }
            set { _port_ok = value; }
        }

        private bool _sel;
        public bool sel
        {
            get { return _sel; }
            set { _sel = value; }
        }
    }
}
