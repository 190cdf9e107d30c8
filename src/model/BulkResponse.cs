/*
 * Summarises the outcome of a batch operation on one item type: a total, counts of inserts,
 * updates and errors, and the list of items that failed. The counters start at 0 and items_error
 * starts null, and nothing links total to the other counts.
 */
using System;
using System.Collections.Generic;

namespace net.ralmero.rcsdk.model {

    public class BulkResponse {

        private String _item_type;
        public string item_type { get => _item_type; set => _item_type = value; }

        private int _total = 0;
        public int total { get => _total; set => _total = value; }

        private int _inserts = 0;
        public int inserts { get => _inserts; set => _inserts = value; }

        private int _updates = 0;
        public int updates { get => _updates; set => _updates = value; }

        private int _errors = 0;
        public int errors { get => _errors; set => _errors = value; }

        /// <summary>
        /// This stays null until it is assigned, so readers must check it before iterating. An
        /// empty list and null print differently in ToString.
        /// </summary>
        private List<String> _items_error;
        public List<string> items_error { get => _items_error; set => _items_error = value; }


        /// <summary>
        /// items_error prints as its items in brackets, or null when it is unset.
        /// </summary>
        public override string ToString() {
            return "BulkResponse{" +
                    "item_type='" + item_type + '\'' +
                    ", total=" + total +
                    ", inserts=" + inserts +
                    ", updates=" + updates +
                    ", errors=" + errors +
                    ", items_error=" + (items_error == null ? "null" : "[" + String.Join(", ", items_error) + "]") + "}";
        }
    }

}
