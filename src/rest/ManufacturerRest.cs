/*
 * Gives synchronous access to the manufacturers resource of the same remote API: create, replace,
 * delete, bulk insert and paged read. Each method opens a fresh RestClient on the configured URL
 * and version, authenticates with basic credentials and the api-token header, and sends one
 * request. Write methods return status, URL and message in a GenericResponse, with the parsed body
 * attached on 500 for add and update, on 200 or 500 for remove, and on 200 for bulk insert. get
 * returns one page on 200 and throws otherwise.
 */
using System;
using System.Collections.Generic;
using net.ralmero.rcsdk.model;
using RestSharp;
using System.Net;

namespace net.ralmero.rcsdk.rest
{
    /// <summary>
    /// Declared without an access modifier, so the class is internal and reachable only from its
    /// own assembly.
    /// </summary>
    class ManufacturerRest
    {

        /// <summary>
        /// Posts one manufacturer as JSON; on any status other than 500 the caller gets only
        /// status, URL and message back, with singleResponse left unset.
        /// </summary>
        public GenericResponse add(Manufacturer manufacturer, String tokenApi, APIData apidata)
        {
            String server = apidata.url + "/" + apidata.apiVersion;

            var client = new RestClient(server);
            client.Authenticator = new HttpBasicAuthenticator(apidata.username, apidata.password);
            var request = new RestRequest("manufacturers", Method.POST);
            request.AddHeader("api-token", tokenApi);
            request.RequestFormat = DataFormat.Json;
            request.AddBody(manufacturer);
            IRestResponse<SingleResponse> response = client.Execute<SingleResponse>(request);
            GenericResponse gresponse = new GenericResponse();
            // Status is 0 when no response arrived; message then carries the transport error,
            // because StatusDescription is null in that case.
            gresponse.status = (Int32)response.StatusCode;
            gresponse.url = response.ResponseUri?.AbsoluteUri;
            gresponse.message = response.StatusDescription ?? response.ErrorMessage;
            if (response.StatusCode == HttpStatusCode.InternalServerError)
                gresponse.singleResponse = response.Data;
            return gresponse;
        }

        public GenericResponse update(Manufacturer manufacturer, String tokenApi, APIData apidata)
        {
            String server = apidata.url + "/" + apidata.apiVersion;

            var client = new RestClient(server);
            client.Authenticator = new HttpBasicAuthenticator(apidata.username, apidata.password);
            // The path takes the manufacturer's code, for example code M5 gives manufacturers/M5;
            // a null code concatenates as empty, giving manufacturers/ with no id.
            var request = new RestRequest("manufacturers/" + manufacturer.code, Method.PUT);
            request.AddHeader("api-token", tokenApi);
            request.RequestFormat = DataFormat.Json;
            request.AddBody(manufacturer);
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
        /// Deletes by code with no request body.
        /// </summary>
        public GenericResponse remove(String code, String tokenApi, APIData apidata)
        {
            String server = apidata.url + "/" + apidata.apiVersion;

            var client = new RestClient(server);
            client.Authenticator = new HttpBasicAuthenticator(apidata.username, apidata.password);
            var request = new RestRequest("manufacturers/" + code, Method.DELETE);
            request.AddHeader("api-token", tokenApi);
            IRestResponse<SingleResponse> response = client.Execute<SingleResponse>(request);
            GenericResponse gresponse = new GenericResponse();
            gresponse.status = (Int32)response.StatusCode;
            gresponse.url = response.ResponseUri?.AbsoluteUri;
            gresponse.message = response.StatusDescription ?? response.ErrorMessage;
            // The parsed body is kept on 200 as well as on 500, so callers can read the server's
            // answer after a successful delete.
            if (response.StatusCode == HttpStatusCode.InternalServerError || response.StatusCode == HttpStatusCode.OK)
                gresponse.singleResponse = response.Data;
            return gresponse;
        }

        /// <summary>
        /// All manufacturers travel in one POST to manufacturers/bulk, wrapped in a
        /// ManufacturerList; the BulkResponse is attached only on 200.
        /// </summary>
        public GenericResponse bulkInsert(List<Manufacturer> manufacturers, String tokenApi, APIData apidata)
        {
            String server = apidata.url + "/" + apidata.apiVersion;

            var client = new RestClient(server);
            client.Authenticator = new HttpBasicAuthenticator(apidata.username, apidata.password);
            var request = new RestRequest("manufacturers/bulk", Method.POST);
            request.AddHeader("api-token", tokenApi);
            request.RequestFormat = DataFormat.Json;
            request.AddBody(new ManufacturerList(manufacturers));
            IRestResponse<BulkResponse> response = client.Execute<BulkResponse>(request);
            GenericResponse gresponse = new GenericResponse();
            gresponse.status = (Int32)response.StatusCode;
            gresponse.url = response.ResponseUri?.AbsoluteUri;
            gresponse.message = response.StatusDescription ?? response.ErrorMessage;
            if (response.StatusCode == HttpStatusCode.OK)
                gresponse.bulkResponse = response.Data;
            return gresponse;
        }

        public List<Manufacturer> get(String queryParam, String tokenApi, APIData apidata, int skip, int take)
        {
            String server = apidata.url + "/" + apidata.apiVersion;
            var client = new RestClient(server);
            client.Authenticator = new HttpBasicAuthenticator(apidata.username, apidata.password);
            // queryParam follows the limit value directly, so it should start with an ampersand:
            // skip 0, take 50 and &name=x give manufacturers?skip=0&limit=50&name=x.
            var request = new RestRequest("manufacturers?skip=" + skip + "&limit=" + take + queryParam, Method.GET);
            request.AddHeader("api-token", tokenApi);
            request.RequestFormat = DataFormat.Json;

            IRestResponse<List<Manufacturer>> response = client.Execute<List<Manufacturer>>(request);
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
                // Every status except 200, including 0 for a failed connection, ends in an
                // exception whose message lists the URL, numeric code and server or transport
                // text.
                throw new Exception("URL: " + response.ResponseUri?.AbsoluteUri + "\nCODE: " + (Int32)response.StatusCode + "\nSERVER: " + (response.StatusDescription ?? response.ErrorMessage));
            }
        }

    }
}
