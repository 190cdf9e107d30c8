/*
 * Holds a manufacturer's code, name, status and sort order as settable values, plus two timestamp
 * strings. ToString prints all six fields.
 */
namespace net.ralmero.rcsdk.model
{
    public class Manufacturer
    {
        private string _code;
        private string _name;
        /// <summary>
        /// status and sort_order are short, so only values from -32768 to 32767 fit. No range or
        /// meaning is checked here.
        /// </summary>
        private short _status;
        private short _sortOrder;
        private string _updatedAt;
        private string _createdAt;

        public string code
        {
            get { return _code; }
            set { _code = value; }
        }

        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        public short status
        {
            get { return _status; }
            set { _status = value; }
        }

        public short sort_order
        {
            get { return _sortOrder; }
            set { _sortOrder = value; }
        }

        /// <summary>
        /// updated_at and created_at have private setters that nothing here calls, so code outside
        /// this class can only read them.
        /// </summary>
        public string updated_at
        {
            get { return _updatedAt; }
            private set { _updatedAt = value; }
        }

        public string created_at
        {
            get { return _createdAt; }
            private set { _createdAt = value; }
        }

        public override string ToString()
        {
            return "Manufacturer{" +
                    "code='" + code + '\'' +
                    ", name='" + name + '\'' +
                    ", status=" + status +
                    ", sort_order=" + sort_order +
                    ", updated_at='" + updated_at + '\'' +
                    ", created_at='" + created_at + '\'' +
                    '}';
        }
    }
}
