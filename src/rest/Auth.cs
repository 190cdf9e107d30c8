using net.ralmero.rcsdk.model;
using RestSharp;
using System;
using System.Net;

namespace net.ralmero.rcsdk.rest
{
    /// <summary>
    /// Holds the account data and the session token that every call needs.
    /// </summary>
    public class Auth
    {
        private static Auth instance = null;

        private Authtoken authtoken = null;
        private APIData apidata = null;

        public Auth()
        {
        }

        /// <summary>
        /// Lazy singleton without locking, so two threads calling this for the first time at once
        /// could each create an instance.
        /// </summary>
        public static Auth getInstance() //return an Auth instance...
        {
            if (instance == null)
                instance = new Auth();
            return instance;
        }

        public void setAPIData(APIData apidata) //Get the APIData object and fill the class property with it
        {
            this.apidata = apidata;
        }

        public APIData getAPIData()                 //Get the APIData object
        {
            return apidata;
        }

        public Authtoken getAuthtoken()             //Get the Authtoken Object
        {
            return authtoken;
        }

        /// <summary>
        /// Only checks that both objects exist, not that the token is still accepted by the server.
        /// </summary>
        public bool readyToGo()                     //Check if there is valid APIData and AuthToken
        {
            if (apidata != null && authtoken != null)
                return true;
            return false;
        }

        /// <summary>
        /// Throws when no APIData is set or the reply is not 200; returns false when the service
        /// answers with an empty token.
        /// </summary>
        public bool authenticateMe()        //Ask for a new AuthToken getting the values from the current APIData object
        {
            if (apidata == null)
            {
                throw new Exception("No API Data found. Set it before using authenticateMe()");
            }

            //Create the Rest API RestClient and set the HTTP Basic Auth with username and password...
            RestClient client = new RestClient(apidata.url);
            // Basic credentials go with the api-key header; the service reads both.
            client.Authenticator = new HttpBasicAuthenticator(apidata.username, apidata.password);

            //We need to get an authtoken so we need to send the API key.
            var request = new RestRequest("authtoken", Method.GET);

            request.AddHeader("Content-Type", "application/json; charset=utf-8"); //Add this to any request
            request.AddHeader("api-key", apidata.apikey); //Add this to any request

            // execute the request return a Authtoken object using the API Json
            IRestResponse<Authtoken> response = client.Execute<Authtoken>(request);

            if (response.StatusCode != HttpStatusCode.OK)
            {
                throw new Exception("Authentication error: " + response.StatusCode + ' ' + response.ResponseStatus);
            }

            // Replaces any earlier token even when the new one turns out empty.
            authtoken = response.Data;
            // The secret key comes from local APIData, not from the service reply, so it is copied
            // onto the token here.
            authtoken.setSecretKey(apidata.secretKey);

            if (!authtoken.getAccesstoken().Equals(""))
                return true;
            //Nothing to do. No authtoken for this api-key
            return false;
        }
    }
}
