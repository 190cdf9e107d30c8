/*
 * Wraps a Category list; the constructor keeps the caller's list reference rather than copying it.
 */
using System.Collections.Generic;

namespace net.ralmero.rcsdk.model {
    class CategoryList {

        private List<Category> _categories;

        public List<Category> categories { get => _categories; set => this._categories = value; }

        public CategoryList(List<Category> categories) {
            this.categories = categories;
        }
    }
}
