/*
 * Stores an access token and its expiry, and derives a second token from the access token through
 * Hash.hmacDigest with secretKey. The get/set methods wrap the same properties. The derived value
 * is cached, so accesstoken and secretKey must be set before it is first read.
 */
using System;
using net.ralmero.rcsdk.utils;

namespace net.ralmero.rcsdk.model {

    public class Authtoken {

        public String tokenApi = null;
        public String secretKey = "";

        private string _accesstoken;

        public string accesstoken { get => _accesstoken; set => this._accesstoken = value; }

        private string _expires;

        public string expires { get => _expires; set => this._expires = value; }

        public String getAccesstoken() {
            return accesstoken;
        }

        public void setAccesstoken(String accesstoken) {
            this.accesstoken = accesstoken;
        }

        public String getExpires() {
            return expires;
        }

        public void setExpires(String expires) {
            this.expires = expires;
        }

        /// <summary>
        /// It computes only while tokenApi is null. Later changes to accesstoken or secretKey leave
        /// the cached value unchanged until setTokenApi(null) clears it.
        /// </summary>
        public String getTokenApi() {
            if (tokenApi == null) {
                this.tokenApi = Hash.hmacDigest(accesstoken, secretKey);
            }
            return tokenApi;
        }

        public void setTokenApi(String tokenApi) {
            this.tokenApi = tokenApi;
        }

        public void setSecretKey(String secretKey) {
            this.secretKey = secretKey;
        }
    }
}
