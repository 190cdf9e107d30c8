/*
 * A product record holding pricing, quantity limits, categories and status flags, plus an internal
 * wrapper that holds a list of products under one property. No setter checks its range, so minimum
 * can exceed maximum or stock can go negative unless callers prevent it. ToString flattens every
 * field into one line.
 */
using System;
using System.Collections.Generic;

namespace net.ralmero.rcsdk.model
{
    public class Product
    {
        private string _code;

        public string code { get => _code; set => _code = value; }

        private string _name;

        public string name { get => _name; set => _name = value; }

        private string _description;

        public string description { get => _description; set => _description = value; }

        private decimal _price;

        public decimal price { get => _price; set => _price = value; }

        private decimal _suggested_price;

        public decimal suggested_price { get => _suggested_price; set => _suggested_price = value; }

        private decimal _cost;

        public decimal cost { get => _cost; set => _cost = value; }

        private decimal _tax;

        public decimal tax { get => _tax; set => _tax = value; }

        private decimal _discount;

        public decimal discount { get => _discount; set => _discount = value; }

        private decimal _minimum;

        public decimal minimum { get => _minimum; set => _minimum = value; }

        private decimal _maximum;

        public decimal maximum { get => _maximum; set => _maximum = value; }

        private decimal _stock;

        public decimal stock { get => _stock; set => _stock = value; }

        private string _unit;

        public string unit { get => _unit; set => _unit = value; }

        /// <summary>
        /// sort_order, featured and status are 16-bit shorts, so each is limited to -32768 through
        /// 32767.
        /// </summary>
        private short _sort_order;

        public short sort_order { get => _sort_order; set => _sort_order = value; }

        private string _manufacturer;

        public string manufacturer { get => _manufacturer; set => _manufacturer = value; }

        /// <summary>
        /// categories holds whatever list reference was assigned, shared with the assigner; it is
        /// null until set.
        /// </summary>
        private List<string> _categories;

        public List<string> categories { get => _categories; set => _categories = value; }

        /// <summary>
        /// Unlike the timestamp strings, date_available is a DateTime value type, so it reads as
        /// DateTime.MinValue when never assigned.
        /// </summary>
        private DateTime _date_available;

        public DateTime date_available { get => _date_available; set => _date_available= value; }

        private short _featured;

        public short featured { get => _featured; set => _featured = value; }

        private short _status;

        public short status { get => _status; set => _status = value; }

        private string _updated_at;

        public string updated_at { get => _updated_at; private set => _updated_at = value; }

        private string _created_at;

        public string created_at { get => _created_at; private set => _created_at = value; }

        public override string ToString()
        {
            // categories prints through the list's own ToString, and date_available prints in the
            // current culture's date and time format.
            return $"Product{{code='{code}', name='{name}', description='{description}', price={price}, suggested_price={suggested_price}, cost={cost}, tax={tax}, discount={discount}, minimum={minimum}, maximum={maximum}, stock={stock}, unit='{unit}', sort_order={sort_order}, manufacturer='{manufacturer}', categories={categories}, date_available={date_available}, featured={featured}, status={status}, updated_at='{updated_at}', created_at='{created_at}'}}";
        }
    }

    internal class ProductList
    {
        private List<Product> _products;

        public List<Product> products { get => _products; set => _products = value; }

        /// <summary>
        /// Keeps the given list reference rather than copying it.
        /// </summary>
        public ProductList(List<Product> products)
        {
            this.products = products;
        }
    }
}
