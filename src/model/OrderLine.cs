/*
 * Holds one order line: codes and descriptions, ordered and served units, price, three discounts,
 * tax, subtotal, total, cost, status, price list and timestamps. All setters are private and
 * unused here, so outside this class every value can only be read. ToString lists every field on
 * one line.
 */
namespace net.ralmero.rcsdk.model
{
    public class OrderLine
    {
        /// <summary>
        /// line is a string, so comparing two line values compares text, where "10" sorts before
        /// "9".
        /// </summary>
        private string _line;
        private string _code;
        /// <summary>
        /// related_line is a string like line, so any link between lines is by matching text.
        /// Nothing here resolves it to another OrderLine.
        /// </summary>
        private string _relatedLine;
        private string _description;
        private string _manufacturerName;
        private string _categoryName;
        /// <summary>
        /// units and served_units are separate decimals. Nothing here checks that served_units
        /// stays within units or stays at or above zero.
        /// </summary>
        private decimal _units;
        /// <summary>
        /// sort_order is a long, while OrderTotal uses int and Manufacturer uses short for a
        /// property of the same name.
        /// </summary>
        private long _sortOrder;
        private decimal _servedUnits;
        private decimal _unitPrice;
        /// <summary>
        /// final_unit_price is not derived from unit_price and the three discounts here. Each is
        /// stored as given.
        /// </summary>
        private decimal _finalUnitPrice;
        private string _discountDesc;
        private decimal _discount;
        private decimal _discount2;
        private decimal _discount3;
        private string _taxDesc;
        /// <summary>
        /// tax is a double while the money amounts are decimal, so mixing them in arithmetic needs
        /// an explicit cast. The double may not store base-ten rates such as 0.21 exactly.
        /// </summary>
        private double _tax;
        private decimal _subtotal;
        /// <summary>
        /// subtotal and total are stored as given. Nothing here checks that total equals subtotal
        /// plus tax or follows from units and price.
        /// </summary>
        private decimal _total;
        private decimal _cost;
        /// <summary>
        /// status is a bare int with no named values or checks here.
        /// </summary>
        private int _status;
        private string _priceList;
        private string _updatedAt;
        private string _createdAt;

        public string line
        {
            get { return _line; }
            private set { _line = value; }
        }

        public string code
        {
            get { return _code; }
            private set { _code = value; }
        }

        public string related_line
        {
            get { return _relatedLine; }
            private set { _relatedLine = value; }
        }

        public string description
        {
            get { return _description; }
            private set { _description = value; }
        }

        public string manufacturer_name
        {
            get { return _manufacturerName; }
            private set { _manufacturerName = value; }
        }

        public string category_name
        {
            get { return _categoryName; }
            private set { _categoryName = value; }
        }

        public decimal units
        {
            get { return _units; }
            private set { _units = value; }
        }

        public long sort_order
        {
            get { return _sortOrder; }
            private set { _sortOrder = value; }
        }

        public decimal served_units
        {
            get { return _servedUnits; }
            private set { _servedUnits = value; }
        }

        public decimal unit_price
        {
            get { return _unitPrice; }
            private set { _unitPrice = value; }
        }

        public decimal final_unit_price
        {
            get { return _finalUnitPrice; }
            private set { _finalUnitPrice = value; }
        }

        public string discount_description
        {
            get { return _discountDesc; }
            private set { _discountDesc = value; }
        }

        public decimal discount
        {
            get { return _discount; }
            private set { _discount = value; }
        }

        public decimal discount2
        {
            get { return _discount2; }
            private set { _discount2 = value; }
        }

        public decimal discount3
        {
            get { return _discount3; }
            private set { _discount3 = value; }
        }

        public string tax_description
        {
            get { return _taxDesc; }
            private set { _taxDesc = value; }
        }

        public double tax
        {
            get { return _tax; }
            private set { _tax = value; }
        }

        public decimal subtotal
        {
            get { return _subtotal; }
            private set { _subtotal = value; }
        }

        public decimal total
        {
            get { return _total; }
            private set { _total = value; }
        }

        public decimal cost
        {
            get { return _cost; }
            private set { _cost = value; }
        }

        public int status
        {
            get { return _status; }
            private set { _status = value; }
        }

        public string pricelist
        {
            get { return _priceList; }
            private set { _priceList = value; }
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
        /// Builds the text by concatenation. Null strings print as empty quotes, and the decimals
        /// and the double tax use the current culture's number format, so a tax of 21.5 can show as
        /// 21,5.
        /// </summary>
        public override string ToString()
        {
            return "OrderLine{" +
                    "line='" + line + '\'' +
                    ", code='" + code + '\'' +
                    ", related_line='" + related_line + '\'' +
                    ", description='" + description + '\'' +
                    ", manufacturer_name='" + manufacturer_name + '\'' +
                    ", category_name='" + category_name + '\'' +
                    ", units=" + units +
                    ", sort_order=" + sort_order +
                    ", served_units=" + served_units +
                    ", unit_price=" + unit_price +
                    ", final_unit_price=" + final_unit_price +
                    ", discount_description='" + discount_description + '\'' +
                    ", discount=" + discount +
                    ", discount2=" + discount2 +
                    ", discount3=" + discount3 +
                    ", tax_description='" + tax_description + '\'' +
                    ", tax=" + tax +
                    ", subtotal=" + subtotal +
                    ", total=" + total +
                    ", cost=" + cost +
                    ", status=" + status +
                    ", pricelist='" + pricelist + '\'' +
                    ", updated_at='" + updated_at + '\'' +
                    ", created_at='" + created_at + '\'' +
                    '}';
        }
    }
}
