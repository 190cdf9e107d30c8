/*
 * A code and name pair with settable properties; ToString prints both in quotes, so a null value
 * shows as empty quotes.
 */
namespace net.ralmero.rcsdk.model
{
    public class State
    {
        private string _code;

        public string code { get => _code; set => _code = value; }

        private string _name;

        public string name { get => _name; set => _name = value; }

        public override string ToString()
        {
            return $"State{{code='{code}', name='{name}'}}";
        }
    }
}
