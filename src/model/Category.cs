/*
 * Models one category in a tree: its own code and name, an optional parent_code that links it to
 * another category, plus a sort order and a status. The constructors fill code and name, and
 * optionally parent_code and status; everything else keeps its default. The identifiers and
 * timestamps have private setters, so only the class itself, or code that writes private members,
 * can fill them.
 */
using System;

namespace net.ralmero.rcsdk.model {

    // Model representation of a Category
    public class Category {

        /// <summary>
        /// Leaves every field at its default: strings are null, and sort_order and status are 0.
        /// </summary>
        public Category() {
        }

        //Code of the category
        private String _code;
        public string code { get => _code; set => this._code = value; }

        //Name of the category
        private String _name;
        public string name { get => _name; set => this._name = value; }

        //Sort order of the category
        private short _sort_order = 0;
        public short sort_order { get => _sort_order; set => this._sort_order = value; }

        //Status of the category
        private short _status = 0;
        public short status { get => _status; set => this._status = value; }

        //Code of the parent category
        private String _parent_code;
        public string parent_code { get => _parent_code; set => this._parent_code = value; }

        //ObjectID of the category
        private String _objectId;
        /// <summary>
        /// The property name _id differs from its backing field _objectId. Outside code can read it
        /// but cannot assign it.
        /// </summary>
        public string _id { get => _objectId; private set => this._objectId = value; }

        //ObjectID of the parent category
        private String _parent;
        /// <summary>
        /// parent holds an ObjectID while parent_code holds a code, and setting parent_code does
        /// not touch parent.
        /// </summary>
        public string parent { get => _parent; private set => this._parent = value; }

        //when the resource was updated
        private String _updated_at;
        public string updated_at { get => _updated_at; private set => this._updated_at = value; }

        //when the resource was created
        private String _created_at;
        public string created_at { get => _created_at; private set => this._created_at = value; }

        public Category(String code, String name) {
            this.code = code;
            this.name = name;
        }

        public Category(String code, String name, String parent_code) {
            this.code = code;
            this.name = name;
            this.parent_code = parent_code;
        }

        public Category(String code, String name, short status) {
            this.code = code;
            this.name = name;
            this.status = status;
        }

        /// <summary>
        /// Fills all four values; for example, Category("A1", "Shoes", "A", 1) leaves sort_order at
        /// 0 and parent null.
        /// </summary>
        public Category(String code, String name, String parent_code, short status) {
            this.code = code;
            this.name = name;
            this.parent_code = parent_code;
            this.status = status;
        }



        /// <summary>
        /// Leaves out _id and parent, and null strings show as empty quotes.
        /// </summary>
        public override string ToString() {
            return "Category{" +
                    "code='" + code + '\'' +
                    ", name='" + name + '\'' +
                    ", sort_order=" + sort_order +
                    ", status=" + status +
                    ", parent_code='" + parent_code + '\'' +
                    ", updated_at='" + updated_at + '\'' +
                    ", created_at='" + created_at + '\'' +
                    '}';
        }
    }

}
