/*
 * Holds a rep's email, first name, last name and code as strings. Their setters are private and
 * unused, so outside this class they can only be read. ToString prints all four quoted, with a
 * null showing as ''.
 */
namespace net.ralmero.rcsdk.model
{
    public class OrderRep
    {
        /// <summary>
        /// No field is checked, so email can hold any text, an empty string or null.
        /// </summary>
        private string _email;
        private string _firstname;
        private string _lastname;
        private string _code;

        public string email
        {
            get { return _email; }
            private set { _email = value; }
        }

        public string firstname
        {
            get { return _firstname; }
            private set { _firstname = value; }
        }

        public string lastname
        {
            get { return _lastname; }
            private set { _lastname = value; }
        }

        public string code
        {
            get { return _code; }
            private set { _code = value; }
        }

        public override string ToString()
        {
            return "OrderRep{" +
                    "email='" + email + '\'' +
                    ", firstname='" + firstname + '\'' +
                    ", lastname='" + lastname + '\'' +
                    ", code='" + code + '\'' +
                    '}';
        }
    }
}
