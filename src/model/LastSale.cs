/*
 * Holds a record of units of a product sold to a customer, with prices, three discounts, subtotal,
 * cost and date strings. Its ToString renders every field on one line. Most properties have public
 * setters. customer_id, product_id, updated_at and created_at have private setters that nothing
 * here calls, so outside this class those four can only be read. Dates and timestamps are plain
 * strings and are never parsed or checked.
 */
namespace net.ralmero.rcsdk.model
{
    public class LastSale
    {
        private string _uniqueCode;
        private string _repUniqueCode;
        private string _customerId;
        private string _customerUniqueCode;
        private string _productId;
        private string _productUniqueCode;
        private string _productDescription;
        /// <summary>
        /// Amounts use decimal, so base-ten values such as 0.1 are kept exactly. No code here
        /// relates units, prices, discounts, subtotal and cost to each other, so setting one leaves
        /// the others as they were.
        /// </summary>
        private decimal _units;
        private decimal _unitPrice;
        /// <summary>
        /// final_unit_price is stored apart from unit_price and is not derived from it or from the
        /// three discount values here. A caller that changes a discount must set the final price
        /// itself.
        /// </summary>
        private decimal _finalUnitPrice;
        private string _discountDesc;
        private decimal _discount;
        private decimal _discount2;
        private decimal _discount3;
        private decimal _subtotal;
        private decimal _cost;
        /// <summary>
        /// date, updated_at and created_at are strings with no format check, so any text, an empty
        /// string or null is stored as given.
        /// </summary>
        private string _date;
        private string _docId;
        private string _updatedAt;
        private string _createdAt;

        public string unique_code
        {
            get { return _uniqueCode; }
            set { _uniqueCode = value; }
        }

        public string rep_unique_code
        {
            get { return _repUniqueCode; }
            set { _repUniqueCode = value; }
        }

        /// <summary>
        /// The private setter means only code inside this class can assign customer_id, and none
        /// does. The same holds for product_id, updated_at and created_at.
        /// </summary>
        public string customer_id
        {
            get { return _customerId; }
            private set { _customerId = value; }
        }

        public string customer_unique_code
        {
            get { return _customerUniqueCode; }
            set { _customerUniqueCode = value; }
        }

        public string product_id
        {
            get { return _productId; }
            private set { _productId = value; }
        }

        public string product_unique_code
        {
            get { return _productUniqueCode; }
            set { _productUniqueCode = value; }
        }

        public string product_description
        {
            get { return _productDescription; }
            set { _productDescription = value; }
        }

        public decimal units
        {
            get { return _units; }
            set { _units = value; }
        }

        public decimal unit_price
        {
            get { return _unitPrice; }
            set { _unitPrice = value; }
        }

        public decimal final_unit_price
        {
            get { return _finalUnitPrice; }
            set { _finalUnitPrice = value; }
        }

        public string discount_description
        {
            get { return _discountDesc; }
            set { _discountDesc = value; }
        }

        public decimal discount
        {
            get { return _discount; }
            set { _discount = value; }
        }

        public decimal discount2
        {
            get { return _discount2; }
            set { _discount2 = value; }
        }

        public decimal discount3
        {
            get { return _discount3; }
            set { _discount3 = value; }
        }

        public decimal subtotal
        {
            get { return _subtotal; }
            set { _subtotal = value; }
        }

        public decimal cost
        {
            get { return _cost; }
            set { _cost = value; }
        }

        public string date
        {
            get { return _date; }
            set { _date = value; }
        }

        public string document_id
        {
            get { return _docId; }
            set { _docId = value; }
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
        /// Joins every property into one string. A null string adds nothing to the concatenation,
        /// so it shows as two adjacent quotes, for example customer_id=''. Decimals print through
        /// their current-culture ToString, so 12.5 may appear as 12,5.
        /// </summary>
        public override string ToString()
        {
            return "LastSale{" +
                    "unique_code='" + unique_code + '\'' +
                    ", rep_unique_code='" + rep_unique_code + '\'' +
                    ", customer_id='" + customer_id + '\'' +
                    ", customer_unique_code='" + customer_unique_code + '\'' +
                    ", product_id='" + product_id + '\'' +
                    ", product_unique_code='" + product_unique_code + '\'' +
                    ", product_description='" + product_description + '\'' +
                    ", units=" + units +
                    ", unit_price=" + unit_price +
                    ", final_unit_price=" + final_unit_price +
                    ", discount_description='" + discount_description + '\'' +
                    ", discount=" + discount +
                    ", discount2=" + discount2 +
                    ", discount3=" + discount3 +
                    ", subtotal=" + subtotal +
                    ", cost=" + cost +
                    ", date='" + date + '\'' +
                    ", document_id='" + document_id + '\'' +
                    ", updated_at='" + updated_at + '\'' +
                    ", created_at='" + created_at + '\'' +
                    '}';
        }
    }
}
