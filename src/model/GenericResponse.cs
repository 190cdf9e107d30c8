/*
 * Carries the result of an API call: an int status, a url, a message, and optionally a bulk or
 * single result payload.
 */
namespace net.ralmero.rcsdk.model {
    public class GenericResponse {

        private int _status;
        public int status { get => _status; set => this._status = value; }

        private string _url;
        public string url { get => _url; set => this._url = value; }

        private string _message;
        public string message { get => _message; set => this._message = value; }

        private BulkResponse _bulkResponse;
        public BulkResponse bulkResponse { get => _bulkResponse; set => this._bulkResponse = value; }

        private SingleResponse _singleResponse;
        public SingleResponse singleResponse { get => _singleResponse; set => this._singleResponse = value; }


        /// <summary>
        /// The bulk and single parts are appended only when they are set, so the output may hold
        /// both, one or neither, and it is always closed by '}'. For example, a response with only
        /// bulkResponse set prints status, url and message, then the bulk part, then the closing
        /// brace.
        /// </summary>
        public override string ToString() {
            string res = "GenericResponse{"
                + "status=" + status
                + ", url='" + url + '\'' +
                ", message='" + message + '\'';
            if (bulkResponse != null)
                res += ", bulkResponse=" + bulkResponse.ToString();
            if (singleResponse != null)
                res += ", singleResponse=" + singleResponse.ToString();
            res += '}';
            return res;
        }
    }
}
