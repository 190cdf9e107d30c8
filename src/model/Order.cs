/*
 * Holds an order: header codes, customer and rep details, currency, amounts, status, a pdf string,
 * its lines and its totals. Every property has a private setter and no code in the class assigns
 * one. Outside this class each value can only be read, and it keeps its default (null or 0) unless
 * something sets it past normal access rules, such as reflection. ToString renders the whole order
 * and nests the customer and rep objects through their own ToString.
 */
using System.Collections.Generic;

namespace net.ralmero.rcsdk.model
{
    public class Order
    {
        private string _uniqueCode;
        private int _internalCode;
        private string _internalCodePre;
        private string _code;
        private string _reference;
        /// <summary>
        /// customer_info and rep_info hold object references. A null one adds nothing to ToString's
        /// output, leaving customer_info= followed directly by the next comma.
        /// </summary>
        private Customer _customerInfo;
        private string _customerCode;
        private string _customerName;
        private string _paymentMethod;
        private OrderRep _repInfo;
        private string _currency;
        private string _currencySymbol;
        /// <summary>
        /// currency_value and round use double, unlike the decimal amounts. They are binary
        /// floating point and may not hold base-ten values such as 0.1 exactly. Combining them with
        /// a decimal needs an explicit cast.
        /// </summary>
        private double _currencyValue;
        private string _comments;
        private string _deliveryDate;
        /// <summary>
        /// type is a short and status an int. Neither has named values or range checks here.
        /// </summary>
        private short _type;
        private double _round;
        /// <summary>
        /// discount, total and subtotal are stored independently. Nothing here computes total from
        /// subtotal, discount, lines or totals, so they agree only if whatever fills them makes
        /// them agree.
        /// </summary>
        private decimal _discount;
        private decimal _total;
        private decimal _subtotal;
        private string _createdAtLocal;
        private int _status;
        private string _pdf;
        /// <summary>
        /// lines and totals are mutable List instances. The private setter stops replacing the
        /// list, but callers can still add, remove or change items through the reference the getter
        /// returns.
        /// </summary>
        private List<OrderLine> _lines;
        private List<OrderTotal> _totals;
        private string _updatedAt;
        private string _createdAt;

        public string unique_code
        {
            get { return _uniqueCode; }
            private set { _uniqueCode = value; }
        }

        public int internalcode
        {
            get { return _internalCode; }
            private set { _internalCode = value; }
        }

        public string internalcode_pre
        {
            get { return _internalCodePre; }
            private set { _internalCodePre = value; }
        }

        public string code
        {
            get { return _code; }
            private set { _code = value; }
        }

        public string reference
        {
            get { return _reference; }
            private set { _reference = value; }
        }

        public Customer customer_info
        {
            get { return _customerInfo; }
            private set { _customerInfo = value; }
        }

        public string customer_code
        {
            get { return _customerCode; }
            private set { _customerCode = value; }
        }

        public string customer_name
        {
            get { return _customerName; }
            private set { _customerName = value; }
        }

        public string payment_method
        {
            get { return _paymentMethod; }
            private set { _paymentMethod = value; }
        }

        public OrderRep rep_info
        {
            get { return _repInfo; }
            private set { _repInfo = value; }
        }

        public string currency
        {
            get { return _currency; }
            private set { _currency = value; }
        }

        public string currency_symbol
        {
            get { return _currencySymbol; }
            private set { _currencySymbol = value; }
        }

        public double currency_value
        {
            get { return _currencyValue; }
            private set { _currencyValue = value; }
        }

        public string comments
        {
            get { return _comments; }
            private set { _comments = value; }
        }

        public string delivery_date
        {
            get { return _deliveryDate; }
            private set { _deliveryDate = value; }
        }

        public short type
        {
            get { return _type; }
            private set { _type = value; }
        }

        public double round
        {
            get { return _round; }
            private set { _round = value; }
        }

        public decimal discount
        {
            get { return _discount; }
            private set { _discount = value; }
        }

        public decimal total
        {
            get { return _total; }
            private set { _total = value; }
        }

        public decimal subtotal
        {
            get { return _subtotal; }
            private set { _subtotal = value; }
        }

        public string created_at_local
        {
            get { return _createdAtLocal; }
            private set { _createdAtLocal = value; }
        }

        public int status
        {
            get { return _status; }
            private set { _status = value; }
        }

        public string pdf
        {
            get { return _pdf; }
            private set { _pdf = value; }
        }

        public List<OrderLine> lines
        {
            get { return _lines; }
            private set { _lines = value; }
        }

        public List<OrderTotal> totals
        {
            get { return _totals; }
            private set { _totals = value; }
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
        /// Concatenates every property into one string, and null strings show as empty. unique_code
        /// is printed without surrounding quotes, unlike the other string fields. lines and totals
        /// go through List's own ToString, which gives the list type's name rather than its items.
        /// </summary>
        public override string ToString()
        {
            return "Order{" +
                    "unique_code=" + unique_code +
                    ", internalcode=" + internalcode +
                    ", internalcode_pre='" + internalcode_pre + '\'' +
                    ", code='" + code + '\'' +
                    ", reference='" + reference + '\'' +
                    ", customer_info=" + customer_info +
                    ", customer_code='" + customer_code + '\'' +
                    ", customer_name='" + customer_name + '\'' +
                    ", payment_method='" + payment_method + '\'' +
                    ", rep_info=" + rep_info +
                    ", currency='" + currency + '\'' +
                    ", currency_symbol='" + currency_symbol + '\'' +
                    ", currency_value=" + currency_value +
                    ", comments='" + comments + '\'' +
                    ", delivery_date='" + delivery_date + '\'' +
                    ", type=" + type +
                    ", round=" + round +
                    ", discount=" + discount +
                    ", total=" + total +
                    ", subtotal=" + subtotal +
                    ", created_at_local='" + created_at_local + '\'' +
                    ", status=" + status +
                    ", pdf='" + pdf + '\'' +
                    ", lines=" + lines +
                    ", totals=" + totals +
                    ", updated_at='" + updated_at + '\'' +
                    ", created_at='" + created_at + '\'' +
                    '}';
        }
    }
}
