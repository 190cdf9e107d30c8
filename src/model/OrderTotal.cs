/*
 * Holds one total entry of an order: position, code, description, display text, a decimal value
 * and timestamps. Each setter is private and unused, so outside this class all of these can only
 * be read.
 */
namespace net.ralmero.rcsdk.model
{
    public class OrderTotal
    {
        private string _localId;
        private int _sortOrder;
        private string _code;
        private string _desc;
        /// <summary>
        /// text and value are stored apart, so nothing keeps the displayed text in step with the
        /// decimal amount.
        /// </summary>
        private string _text;
        private decimal _value;
        private string _updatedAt;
        private string _createdAt;

        public string local_id
        {
            get { return _localId; }
            private set { _localId = value; }
        }

        public int sort_order
        {
            get { return _sortOrder; }
            private set { _sortOrder = value; }
        }

        public string code
        {
            get { return _code; }
            private set { _code = value; }
        }

        public string description
        {
            get { return _desc; }
            private set { _desc = value; }
        }

        public string text
        {
            get { return _text; }
            private set { _text = value; }
        }

        /// <summary>
        /// Inside the set accessor, value is the contextual keyword for the assigned argument. So
        /// _value = value stores the incoming decimal, not the property's own current value.
        /// </summary>
        public decimal value
        {
            get { return _value; }
            private set { _value = value; }
        }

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

        /// <summary>
        /// value prints with the current culture's decimal format, and null strings print as empty
        /// quotes.
        /// </summary>
        public override string ToString()
        {
            return "OrderTotal{" +
                    "local_id='" + local_id + '\'' +
                    ", sort_order=" + sort_order +
                    ", code='" + code + '\'' +
                    ", description='" + description + '\'' +
                    ", text='" + text + '\'' +
                    ", value=" + value +
                    ", updated_at='" + updated_at + '\'' +
                    ", created_at='" + created_at + '\'' +
                    '}';
        }
    }
}
