/*
 * Wraps a Country list; the constructor keeps the caller's list reference rather than copying it.
 */
using System.Collections.Generic;

namespace net.ralmero.rcsdk.model {
    class CountryList {

        private List<Country> _countries;

        public List<Country> countries { get => _countries; set => this._countries = value; }

        public CountryList(List<Country> countries) {
            this.countries = countries;
        }
    }
}
