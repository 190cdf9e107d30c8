/*
 * Plain data holders for price lists and their lines, each value kept in a private backing field
 * behind a public property. Two wrapper classes keep a caller's List under one named property, and
 * two classes hold fixed string constants. Nothing here validates or converts: dates and
 * timestamps stay as strings, and decimal amounts read 0 until assigned. The updated_at and
 * created_at properties have private setters, so code outside each class can read them but not
 * assign them.
 */
using System.Collections.Generic;

namespace net.ralmero.rcsdk.model
{
    public class PriceList
    {
        private string _unique_code;

        public string unique_code { get => _unique_code; set => _unique_code = value; }

        private string _code;

        public string code { get => _code; set => _code = value; }

        private string _description;

        public string description { get => _description; set => _description = value; }

        private string _type;

        public string type { get => _type; set => _type = value; }

        /// <summary>
        /// start_date and end_date are raw strings; nothing here parses them or checks that one
        /// comes before the other.
        /// </summary>
        private string _start_date;

        public string start_date { get => _start_date; set => _start_date = value; }

        private string _end_date;

        public string end_date { get => _end_date; set => _end_date = value; }

        private string _updated_at;

        public string updated_at { get => _updated_at; private set => _updated_at = value; }

        private string _created_at;

        public string created_at { get => _created_at; private set => _created_at = value; }

        public override string ToString()
        {
            // String fields print inside single quotes, and a null one prints as '', so null and
            // empty look the same; the doubled braces print as literal braces, e.g.
            // PriceList{unique_code='A1', code='', ...}.
            return $"PriceList{{unique_code='{unique_code}', code='{code}', description='{description}', type='{type}', start_date='{start_date}', end_date='{end_date}', updated_at='{updated_at}', created_at='{created_at}'}}";
        }
    }
    internal class PriceListList
    {

        private List<PriceList> _pricelists;

        public List<PriceList> pricelists { get => _pricelists; set => _pricelists = value; }

        /// <summary>
        /// Stores the reference it is given, not a copy, so later changes to the caller's list show
        /// through pricelists; a null argument is stored as null.
        /// </summary>
        public PriceListList(List<PriceList> pricelists)
        {
            this.pricelists = pricelists;
        }

    }

    public class PriceListLine
    {
        private string _unique_code;

        public string unique_code { get => _unique_code; set => _unique_code = value; }

        private string _pricelist_code;

        public string pricelist_code { get => _pricelist_code; set => _pricelist_code = value; }

        private string _code;

        public string code { get => _code; set => _code = value; }

        private decimal _price;

        /// <summary>
        /// price, quantity and the three discounts are independent decimals; no member here
        /// combines them into a net amount.
        /// </summary>
        public decimal price { get => _price; set => _price = value; }

        private decimal _quantity;

        public decimal quantity { get => _quantity; set => _quantity = value; }

        private decimal _discount1;

        public decimal discount1 { get => _discount1; set => _discount1 = value; }

        private decimal _discount2;

        public decimal discount2 { get => _discount2; set => _discount2 = value; }

        private decimal _discount3;

        public decimal discount3 { get => _discount3; set => _discount3 = value; }

        private decimal _minimum;

        public decimal minimum { get => _minimum; set => _minimum = value; }

        private decimal _bonus;

        public decimal bonus { get => _bonus; set => _bonus = value; }

        private string _type;

        public string type { get => _type; set => _type = value; }

        private string _updated_at;

        public string updated_at { get => _updated_at; private set => _updated_at = value; }

        private string _created_at;

        public string created_at { get => _created_at; private set => _created_at = value; }

        public override string ToString()
        {
            // Decimal fields print without quotes and in the current culture's number format, so a
            // price of 1.5 may appear as 1,5.
            return $"PriceListLine{{unique_code='{unique_code}', pricelist_code='{pricelist_code}', code='{code}', price={price}, quantity={quantity}, discount1={discount1}, discount2={discount2}, discount3={discount3}, minimum={minimum}, bonus={bonus}, type='{type}', updated_at='{updated_at}', created_at='{created_at}'}}";
        }
    }

    public class PriceListLineList
    {

        private List<PriceListLine> _pricelistlines;

        public List<PriceListLine> pricelistlines { get => _pricelistlines; set => _pricelistlines = value; }


        /// <summary>
        /// Like PriceListList, this keeps the given list reference as is; unlike it, this wrapper
        /// is public.
        /// </summary>
        public PriceListLineList(List<PriceListLine> pricelistlines)
        {
            this.pricelistlines = pricelistlines;
        }

    }
    internal class PriceListType
    {
        /// <summary>
        /// Three static readonly strings are declared in one statement and cannot be reassigned
        /// after type initialization, whereas the type property on each record accepts any string.
        /// </summary>
        public static readonly string PRICE = "price", DISCOUNT = "discount", PRICE_DISCOUNT = "price_discount";
    }

    internal class PriceListLineType
    {
        public static readonly string PRICE = "lines", BONUS = "bonus", VOLUME = "priceqty";
    }
}
