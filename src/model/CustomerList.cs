/*
 * Wraps a Customer list; the constructor keeps the caller's list reference rather than copying it.
 */
using System.Collections.Generic;

namespace net.ralmero.rcsdk.model {
    class CustomerList {

        private List<Customer> _customers;

        public List<Customer> customers { get => _customers; set => this._customers = value; }

        public CustomerList(List<Customer> customers) {
            this.customers = customers;
        }
    }
}
