/*
 * Wraps the price list line endpoints of the remote API: create, replace, delete, bulk insert and
 * paged read, all under the singular pricelistline path. Each method builds its own RestClient on
 * the configured URL and version, authenticates with basic credentials and the api-token header,
 * and runs one synchronous request. Write methods fill a GenericResponse with status, URL and
 * message and attach the parsed body on 500 for add and update, on 200 or 500 for remove, and on
 * 200 for bulk insert. get returns a page on 200 and throws on any other status.
 */
using System;
using System.Collections.Generic;
using net.ralmero.rcsdk.model;
using RestSharp;
using System.Net;

namespace net.ralmero.rcsdk.rest
{
    /// <summary>
    /// Has no access modifier, so it is internal to its assembly.
    /// </summary>
    class PriceListLineRest
    {

        /// <summary>
        /// Posts one line as JSON to pricelistline; the parsed single response is kept only when
        /// the server answers 500.
        /// </summary>
        public GenericResponse add(PriceListLine pricelistline, String tokenApi, APIData apidata)
        {
            String server = apidata.url + "/" + apidata.apiVersion;

            var client = new RestClient(server);
            client.Authenticator = new HttpBasicAuthenticator(apidata.username, apidata.password);
            var request = new RestRequest("pricelistline", Method.POST);
            request.AddHeader("api-token", tokenApi);
            request.RequestFormat = DataFormat.Json;
            request.AddBody(pricelistline);
            IRestResponse<SingleResponse> response = client.Execute<SingleResponse>(request);
            GenericResponse gresponse = new GenericResponse();
            gresponse.status = (Int32)response.StatusCode;
            gresponse.url = response.ResponseUri?.AbsoluteUri;
            gresponse.message = response.StatusDescription ?? response.ErrorMessage;
            if (response.StatusCode == HttpStatusCode.InternalServerError)
                gresponse.singleResponse = response.Data;
            return gresponse;
        }

        public GenericResponse update(PriceListLine pricelistline, String tokenApi, APIData apidata)
        {
            String server = apidata.url + "/" + apidata.apiVersion;

            var client = new RestClient(server);
            client.Authenticator = new HttpBasicAuthenticator(apidata.username, apidata.password);
            // Lines are addressed by unique_code, not by a code field: unique_code L9 gives
            // pricelistline/L9, and a null value leaves the path ending in a bare slash.
            var request = new RestRequest("pricelistline/" + pricelistline.unique_code, Method.PUT);
            request.AddHeader("api-token", tokenApi);
            request.RequestFormat = DataFormat.Json;
            request.AddBody(pricelistline);
            IRestResponse<SingleResponse> response = client.Execute<SingleResponse>(request);
            GenericResponse gresponse = new GenericResponse();
            gresponse.status = (Int32)response.StatusCode;
            gresponse.url = response.ResponseUri?.AbsoluteUri;
            gresponse.message = response.StatusDescription ?? response.ErrorMessage;
            if (response.StatusCode == HttpStatusCode.InternalServerError)
                gresponse.singleResponse = response.Data;
            return gresponse;
        }

        /// <summary>
        /// Deletes by the given code with no request body.
        /// </summary>
        public GenericResponse remove(String code, String tokenApi, APIData apidata)
        {
            String server = apidata.url + "/" + apidata.apiVersion;

            var client = new RestClient(server);
            client.Authenticator = new HttpBasicAuthenticator(apidata.username, apidata.password);
            var request = new RestRequest("pricelistline/" + code, Method.DELETE);
            request.AddHeader("api-token", tokenApi);
            IRestResponse<SingleResponse> response = client.Execute<SingleResponse>(request);
            GenericResponse gresponse = new GenericResponse();
            gresponse.status = (Int32)response.StatusCode;
            gresponse.url = response.ResponseUri?.AbsoluteUri;
            gresponse.message = response.StatusDescription ?? response.ErrorMessage;
            // Keeps the parsed body on 200 as well as 500, so a successful delete also returns the
            // server's single response.
            if (response.StatusCode == HttpStatusCode.InternalServerError || response.StatusCode == HttpStatusCode.OK)
                gresponse.singleResponse = response.Data;
            return gresponse;
        }

        /// <summary>
        /// Sends every line in one POST to pricelistline/bulk, wrapped in a PriceListLineList;
        /// bulkResponse is set only on 200.
        /// </summary>
        public GenericResponse bulkInsert(List<PriceListLine> pricelistlines, String tokenApi, APIData apidata)
        {
            String server = apidata.url + "/" + apidata.apiVersion;

            var client = new RestClient(server);
            client.Authenticator = new HttpBasicAuthenticator(apidata.username, apidata.password);
            var request = new RestRequest("pricelistline/bulk", Method.POST);
            request.AddHeader("api-token", tokenApi);
            request.RequestFormat = DataFormat.Json;
            request.AddBody(new PriceListLineList(pricelistlines));
            IRestResponse<BulkResponse> response = client.Execute<BulkResponse>(request);
            GenericResponse gresponse = new GenericResponse();
            gresponse.status = (Int32)response.StatusCode;
            gresponse.url = response.ResponseUri?.AbsoluteUri;
            gresponse.message = response.StatusDescription ?? response.ErrorMessage;
            if (response.StatusCode == HttpStatusCode.OK)
                gresponse.bulkResponse = response.Data;
            return gresponse;
        }

        public List<PriceListLine> get(String queryParam, String tokenApi, APIData apidata, int skip, int take)
        {
            String server = apidata.url + "/" + apidata.apiVersion;
            var client = new RestClient(server);
            client.Authenticator = new HttpBasicAuthenticator(apidata.username, apidata.password);
            // skip and take map to the skip and limit query values, and queryParam is added
            // unchanged, so skip 20, take 10 and &list=A give
            // pricelistline?skip=20&limit=10&list=A.
            var request = new RestRequest("pricelistline?skip=" + skip + "&limit=" + take + queryParam, Method.GET);
            request.AddHeader("api-token", tokenApi);
            request.RequestFormat = DataFormat.Json;

            IRestResponse<List<PriceListLine>> response = client.Execute<List<PriceListLine>>(request);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                return response.Data;
            }
            else
            {
                GenericResponse gresponse = new GenericResponse();
                gresponse.status = (Int32)response.StatusCode;
                gresponse.url = response.ResponseUri?.AbsoluteUri;
                gresponse.message = response.StatusDescription ?? response.ErrorMessage;
                // Statuses other than 200, including 0 when no response came, raise an exception
                // carrying the URL, numeric code and server or transport message.
                throw new Exception("URL: " + response.ResponseUri?.AbsoluteUri + "\nCODE: " + (Int32)response.StatusCode + "\nSERVER: " + (response.StatusDescription ?? response.ErrorMessage));
            }
        }

    }
}
