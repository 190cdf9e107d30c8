/*
 * Sends stock data to the remote service and reads it back, using RestSharp. Both methods build a
 * new client for the base URL formed from apidata.url and apidata.apiVersion, use HTTP basic
 * credentials from apidata, and add the api-token header. bulkInsert reports the outcome as a
 * GenericResponse, while get returns the records or throws.
 */
namespace net.ralmero.rcsdk.rest
{
    using net.ralmero.rcsdk.model;
    using RestSharp;
    using System;
    using System.Collections.Generic;
    using System.Net;

    internal class StockRest
    {
        /// <summary>
        /// Status, URL and message are filled in whatever the result. bulkResponse is set only on
        /// 200, so any other code, including other 2xx codes, leaves it unset.
        /// </summary>
        public GenericResponse bulkInsert(List<Stock> stocks, string tokenApi, APIData apidata)
        {
            //insert all the records
            string baseUrl = apidata.url + "/" + apidata.apiVersion;

            // The base URL joins url and apiVersion with a slash (for example "X" and "v1" give
            // "X/v1"), and request paths are relative to it.
            var client = new RestClient(baseUrl);
            client.Authenticator = new HttpBasicAuthenticator(apidata.username, apidata.password);

            RestRequest request = new RestRequest("stock/bulk", Method.POST);
            // Each request carries both the basic credentials and the token header.
            request.AddHeader("api-token", tokenApi);
            request.RequestFormat = DataFormat.Json;

            // The list is wrapped in a StockList before being serialized as JSON.
            request.AddBody(new StockList(stocks));
            var response = client.Execute<BulkResponse>(request);

            GenericResponse genericResponse = new GenericResponse();
            // When no response is received, RestSharp reports StatusCode 0, so status becomes 0.
            genericResponse.status = (int)response.StatusCode;
            // ResponseUri is null when no response was received; url then stays null and the
            // message holds the transport error.
            genericResponse.url = response.ResponseUri?.AbsoluteUri;
            // StatusDescription is preferred; ErrorMessage is used only when StatusDescription is
            // null.
            genericResponse.message = response.StatusDescription ?? response.ErrorMessage;

            if (response.StatusCode == HttpStatusCode.OK)
                genericResponse.bulkResponse = response.Data;

            return genericResponse;
        }


         public List<Stock> get(string queryParam, string tokenApi, APIData apidata, int skip, int take)
         {
            string baseUrl = apidata.url + "/" + apidata.apiVersion;

            var client = new RestClient(baseUrl);
            client.Authenticator = new HttpBasicAuthenticator(apidata.username, apidata.password);

            // skip and take become the skip and limit parameters, and the caller's fragment string
            // is appended after them.
            RestRequest request = new RestRequest("stock?skip=" + skip + "&limit=" + take + queryParam, Method.GET);
            request.AddHeader("api-token", tokenApi);
            request.RequestFormat = DataFormat.Json;

            var response = client.Execute<List<Stock>>(request);

            // Only 200 counts as success; every other code, including transport failures, ends in
            // the exception below.
            if (response.StatusCode == HttpStatusCode.OK)

                return response.Data;
            else
            {
                GenericResponse genericResponse = new GenericResponse();
                genericResponse.status = (int)response.StatusCode;
                genericResponse.url = response.ResponseUri?.AbsoluteUri;
                genericResponse.message = response.StatusDescription ?? response.ErrorMessage;
                // The message has three lines: the URL, the numeric code, and the server
                // description or transport error.
                throw (new Exception("URL: " + response.ResponseUri?.AbsoluteUri + "\nCODE: " + (int)response.StatusCode + "\nSERVER: " + (response.StatusDescription ?? response.ErrorMessage)));
            }


        }
    }
}
