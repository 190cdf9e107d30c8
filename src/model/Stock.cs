/*
 * Stock level for one code, with a stock_updated_at string that code outside the class can read
 * but not assign. An internal wrapper holds a list of these records under one property.
 */
using System.Collections.Generic;

namespace net.ralmero.rcsdk.model
{
    public class Stock
    {
        private string _code;

        public string code { get => _code; set => _code = value; }

        private decimal _stock;

        public decimal stock { get => _stock; set => _stock = value; }

        private string _stock_updated_at;

        public string stock_updated_at { get => _stock_updated_at; private set => _stock_updated_at = value; }

        public override string ToString()
        {
            return $"Stock{{code='{code}', stock={stock}, stock_updated_at='{stock_updated_at}'}}";
        }
    }

    internal class StockList
    {
        private List<Stock> _stocks;

        public List<Stock> stocks { get => _stocks; set => _stocks = value; }

        /// <summary>
        /// Stores the caller's list reference as given, so changes made to that list afterwards are
        /// visible through stocks.
        /// </summary>
        public StockList(List<Stock> stocks)
        {
            this.stocks = stocks;
        }
    }
}
