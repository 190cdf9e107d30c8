/*
 * Describes one postal and contact address as a settable property bag, with each property backed
 * by its own private field. Strings start null and the numeric fields start at zero. The two
 * timestamps can be read from outside, but only the class itself can assign them.
 */
using System;

namespace net.ralmero.rcsdk.model {
    public class Address {
        private String _code;
        public string code { get => _code; set => this._code = value; }

        private String _name;
        public string name { get => _name; set => this._name = value; }

        private String _description;
        public string description { get => _description; set => this._description = value; }

        private String _telephone;
        public string telephone { get => _telephone; set => this._telephone = value; }

        /// <summary>
        /// telephone_2 and address_2 are independent second fields, and nothing requires the first
        /// field to be set before them.
        /// </summary>
        private String _telephone_2;
        public string telephone_2 { get => _telephone_2; set => this._telephone_2 = value; }

        private String _email;
        public string email { get => _email; set => this._email = value; }

        private String _address;
        public string address { get => _address; set => this._address = value; }

        private String _address_2;
        public string address_2 { get => _address_2; set => this._address_2 = value; }

        private String _city;
        public string city { get => _city; set => this._city = value; }

        private String _zip;
        public string zip { get => _zip; set => this._zip = value; }

        private String _state;
        public string state { get => _state; set => this._state = value; }

        private String _stated_code;
        public string stated_code { get => _stated_code; set => this._stated_code = value; }

        private String _country;
        public string country { get => _country; set => this._country = value; }

        private String _country_code;
        public string country_code { get => _country_code; set => this._country_code = value; }

        /// <summary>
        /// The coordinates are decimal rather than double, so they keep the exact digits they were
        /// given. Both start at 0 rather than being absent.
        /// </summary>
        private decimal _latitude = 0;
        public decimal latitude { get => _latitude; set => this._latitude = value; }

        private decimal _longitude = 0;
        public decimal longitude { get => _longitude; set => this._longitude = value; }

        /// <summary>
        /// billing, shipping and visiting are short values that default to 0, and nothing here
        /// limits them to any range.
        /// </summary>
        private Int16 _billing = 0;
        public short billing { get => _billing; set => this._billing = value; }

        private Int16 _shipping = 0;
        public short shipping { get => _shipping; set => this._shipping = value; }

        private Int16 _visiting = 0;
        public short visiting { get => _visiting; set => this._visiting = value; }

        //when the resource was updated
        private string _updated_at;
        /// <summary>
        /// The private setter means callers cannot stamp this value themselves; only code inside
        /// Address, or code that writes private members, can fill it.
        /// </summary>
        public string updated_at { get => _updated_at; private set => this._updated_at = value; }

        //when the resource was created
        private string _created_at;
        public string created_at { get => _created_at; private set => this._created_at = value; }
    }

}
