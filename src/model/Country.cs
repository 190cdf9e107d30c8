/*
 * Holds a country's code and name together with its list of State entries, and renders them as
 * text.
 */
using System;
using System.Collections.Generic;

namespace net.ralmero.rcsdk.model {
    class Country {

        private String _code;
        public string code { get => _code; set => this._code = value; }

        private String _name;
        public string name { get => _name; set => this._name = value; }

        private List<State> _states;
        public List<State> states { get => _states; set => this._states = value; }

        /// <summary>
        /// states prints as its states in brackets, or null when it is unset.
        /// </summary>
        public override string ToString() {
            // String.Join calls each State's own ToString and writes a null entry as an empty
            // string between the separators.
            return "Country{" +
                "code='" + code + '\'' +
                ", name='" + name + '\'' +
                ", states=" + (states == null ? "null" : "[" + String.Join(", ", states) + "]") +
                '}';
        }
    }
}
