/*
 * Wraps a list of LastSale in an internal class. The constructor keeps the caller's list itself,
 * not a copy.
 */
using System.Collections.Generic;

namespace net.ralmero.rcsdk.model
{
    class LastSaleList
    {
        private List<LastSale> _lastsale;

        public List<LastSale> lastsales
        {
            get { return _lastsale; }
            set { _lastsale = value; }
        }

        public LastSaleList(List<LastSale> lastsales)
        {
            this.lastsales = lastsales;
        }
    }
}
