/*
 * Holds the id and error strings of a single-item API reply; CategoryRest fills it from the
 * response body only for certain status codes.
 */
namespace net.ralmero.rcsdk.model
{
    public class SingleResponse
    {
        private string _id;

        public string id { get => _id; set => _id = value; }

        private string _error;

        public string error { get => _error; set => _error = value; }

        public override string ToString()
        {
            return $"SingleResponse{{id='{id}', error='{error}'}}";
        }
    }
}
