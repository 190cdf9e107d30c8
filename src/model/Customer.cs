/*
 * Describes a customer record: identity and tax names, contact and postal details, and commercial
 * terms such as discount, payment method and price list. It also holds any number of Address
 * entries and a list of rep strings. Every property is publicly settable, including the two
 * timestamps, and each is backed by its own private field. ToString renders most scalar fields as
 * one line of text.
 */
using System.Collections.Generic;

namespace net.ralmero.rcsdk.model {
    public class Customer {

        private string _code;
        public string code { get => _code; set => this._code = value; }

        private string _vat_number;
        public string vat_number { get => _vat_number; set => this._vat_number = value; }

        /// <summary>
        /// fiscal_name and comercial_name are separate fields, and neither falls back to the other
        /// when it is unset.
        /// </summary>
        private string _fiscal_name;
        public string fiscal_name { get => _fiscal_name; set => this._fiscal_name = value; }

        private string _comercial_name;
        public string comercial_name { get => _comercial_name; set => this._comercial_name = value; }

        private string _telephone;
        public string telephone { get => _telephone; set => this._telephone = value; }

        private string _telephone_2;
        public string telephone_2 { get => _telephone_2; set => this._telephone_2 = value; }

        private string _email;
        public string email { get => _email; set => this._email = value; }

        private string _address;
        public string address { get => _address; set => this._address = value; }

        private string _address_2;
        public string address_2 { get => _address_2; set => this._address_2 = value; }

        private string _city;
        public string city { get => _city; set => this._city = value; }

        private string _zip;
        public string zip { get => _zip; set => this._zip = value; }

        private string _state;
        public string state { get => _state; set => this._state = value; }

        /// <summary>
        /// stated_code and country_code sit beside state and country, and nothing keeps a code and
        /// its name in step.
        /// </summary>
        private string _stated_code;
        public string stated_code { get => _stated_code; set => this._stated_code = value; }

        private string _country;
        public string country { get => _country; set => this._country = value; }

        private string _country_code;
        public string country_code { get => _country_code; set => this._country_code = value; }

        /// <summary>
        /// latitude and longitude are decimal and start at 0 by type default, because unlike in
        /// Address they have no explicit initialiser.
        /// </summary>
        private decimal _latitude;
        public decimal latitude { get => _latitude; set => this._latitude = value; }

        private decimal _longitude;
        public decimal longitude { get => _longitude; set => this._longitude = value; }

        private string _description;
        public string description { get => _description; set => this._description = value; }

        /// <summary>
        /// discount is a decimal with no range check, so values below 0 or above any maximum are
        /// stored as given.
        /// </summary>
        private decimal _discount;
        public decimal discount { get => _discount; set => this._discount = value; }

        private string _payment_method;
        public string payment_method { get => _payment_method; set => this._payment_method = value; }

        /// <summary>
        /// status starts at 0, and this class defines no values for it.
        /// </summary>
        private short _status;
        public short status { get => _status; set => this._status = value; }

        private string _pricelist;
        public string pricelist { get => _pricelist; set => this._pricelist = value; }

        /// <summary>
        /// addresses holds full Address objects, each with its own billing, shipping and visiting
        /// values, while the flat address fields above describe the customer directly. The list
        /// stays null until it is assigned.
        /// </summary>
        private List<Address> _addresses;
        public List<Address> addresses { get => _addresses; set => this._addresses = value; }


        /// <summary>
        /// reps is a list of plain strings and also stays null until it is assigned.
        /// </summary>
        private List<string> _reps;
        public List<string> reps { get => _reps; set => this._reps = value; }

        private string _language;
        public string language { get => _language; set => this._language = value; }

        private string _updated_at;
        /// <summary>
        /// Unlike in Address and Category, both timestamps here have public setters, so any caller
        /// can overwrite them.
        /// </summary>
        public string updated_at { get => _updated_at; set => this._updated_at = value; }

        private string _created_at;
        public string created_at { get => _created_at; set => this._created_at = value; }

        /// <summary>
        /// Each string is wrapped in single quotes, and null ones give empty quotes. Numbers are
        /// formatted with the current culture through concatenation.
        /// </summary>
        public override string ToString() {
            return "Customer{" +
                "code='" + code + '\'' +
                ", vat_number='" + vat_number + '\'' +
                ", fiscal_name='" + fiscal_name + '\'' +
                ", comercial_name='" + comercial_name + '\'' +
                ", telephone='" + telephone + '\'' +
                ", telephone_2='" + telephone_2 + '\'' +
                ", email='" + email + '\'' +
                ", address='" + address + '\'' +
                ", address_2='" + address_2 + '\'' +
                ", city='" + city + '\'' +
                ", zip='" + zip + '\'' +
                ", state='" + state + '\'' +
                ", country='" + country + '\'' +
                ", latitude=" + latitude +
                ", longitude=" + longitude +
                ", description='" + description + '\'' +
                ", discount=" + discount +
                ", payment_method='" + payment_method + '\'' +
                ", status=" + status +
                ", pricelist='" + pricelist + '\'' +
                ", reps=" + reps +
                ", language='" + language + '\'' +
                ", updated_at='" + updated_at + '\'' +
                ", created_at='" + created_at + '\'' +
                '}';
        }
    }
}
