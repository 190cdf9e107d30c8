/*
 * Holds the six string settings a client needs to reach the API: its url, a login, a key pair and
 * a version. The constructor fills every property in one call, and each property stays publicly
 * settable afterwards.
 */
using System;

namespace net.ralmero.rcsdk.model {
    public class APIData {

        public String url { get; set; }
        public String username { get; set; }
        public String password { get; set; }
        public String apikey { get; set; }
        public String secretKey { get; set; }
        public String apiVersion { get; set; }

        public APIData(string url, string username, string password, string apikey, string secretKey, string apiVersion) {
            this.url = url;
            this.username = username;
            this.password = password;
            this.apikey = apikey;
            this.secretKey = secretKey;
            this.apiVersion = apiVersion;
        }

        /// <summary>
        /// Prints all six fields in declaration order, each wrapped in single quotes. A null field
        /// shows as empty quotes because string concatenation turns null into an empty string.
        /// </summary>
        public override string ToString() {
            return "APIData{" +
                    "url='" + url + '\'' +
                    ", username='" + username + '\'' +
                    ", password='" + password + '\'' +
                    ", apikey='" + apikey + '\'' +
                    ", secretKey='" + secretKey + '\'' +
                    ", apiVersion='" + apiVersion + '\'' +
                    '}';
        }
    }
}
