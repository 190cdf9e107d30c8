/*
 * Wraps the customer endpoints of a remote HTTP API: create, replace, delete, bulk insert and
 * paged read. Every method builds its own RestClient on the configured base address, sends basic
 * credentials plus an api-token header, and runs one synchronous request. Write methods copy
 * status code, final URL and status text into a GenericResponse and attach the parsed body only
 * for chosen status codes. get returns the parsed list on 200 and throws on any other status. No
 * state is shared between calls, so they can run in any order.
 */
using System;
using System.Collections.Generic;
using net.ralmero.rcsdk.model;
using RestSharp;
using System.Net;


namespace net.ralmero.rcsdk.rest
{
    public class CustomerRest
    {

        /// <summary>
        /// Posts one customer as JSON. Status and status text are always filled in, the URL when a
        /// response came. The parsed body is returned only when the server answers 500.
        /// </summary>
        public GenericResponse add(Customer customer, String tokenApi, APIData apidata)
        {
            // The base address is the configured URL and API version joined by a slash, for
            // example url U and version v2 give U/v2; resource paths such as customers are
            // resolved under it.
            String server = apidata.url + "/" + apidata.apiVersion;

            var client = new RestClient(server);
            // Each call authenticates twice: a basic authentication header built from the username
            // and password, and the api-token header added below.
            client.Authenticator = new HttpBasicAuthenticator(apidata.username, apidata.password);
            var request = new RestRequest("customers", Method.POST);
            request.AddHeader("api-token", tokenApi);
            request.RequestFormat = DataFormat.Json;
            request.AddBody(customer);
            IRestResponse<SingleResponse> response = client.Execute<SingleResponse>(request);
            GenericResponse gresponse = new GenericResponse();
            // The numeric HTTP code goes in status, for example 201 or 500, or 0 when no response
            // came back; the message then holds the transport error.
            gresponse.status = (Int32)response.StatusCode;
            gresponse.url = response.ResponseUri?.AbsoluteUri;
            gresponse.message = response.StatusDescription ?? response.ErrorMessage;
            if (response.StatusCode == HttpStatusCode.InternalServerError)
                gresponse.singleResponse = response.Data;
            return gresponse;
        }

        /// <summary>
        /// Replaces a customer with a PUT to customers/ plus the customer's own code, for example
        /// code C17 gives customers/C17, so the code must be set before the call. Result handling
        /// matches add: the parsed body is attached only on 500.
        /// </summary>
        public GenericResponse update(Customer customer, String tokenApi, APIData apidata)
        {
            String server = apidata.url + "/" + apidata.apiVersion;

            var client = new RestClient(server);
            client.Authenticator = new HttpBasicAuthenticator(apidata.username, apidata.password);
            var request = new RestRequest("customers/" + customer.code, Method.PUT);
            request.AddHeader("api-token", tokenApi);
            request.RequestFormat = DataFormat.Json;
            request.AddBody(customer);
            IRestResponse<SingleResponse> response = client.Execute<SingleResponse>(request);
            GenericResponse gresponse = new GenericResponse();
            gresponse.status = (Int32)response.StatusCode;
            gresponse.url = response.ResponseUri?.AbsoluteUri;
            // The ?? picks ErrorMessage only when StatusDescription is null, so a reason phrase
            // sent by the server wins over transport error text.
            gresponse.message = response.StatusDescription ?? response.ErrorMessage;
            if (response.StatusCode == HttpStatusCode.InternalServerError)
                gresponse.singleResponse = response.Data;
            return gresponse;
        }

        /// <summary>
        /// Deletes by code alone and sends no body, which is why no JSON format is set.
        /// </summary>
        public GenericResponse remove(String code, String tokenApi, APIData apidata)
        {
            String server = apidata.url + "/" + apidata.apiVersion;

            var client = new RestClient(server);
            client.Authenticator = new HttpBasicAuthenticator(apidata.username, apidata.password);
            var request = new RestRequest("customers/" + code, Method.DELETE);
            request.AddHeader("api-token", tokenApi);
            IRestResponse<SingleResponse> response = client.Execute<SingleResponse>(request);
            GenericResponse gresponse = new GenericResponse();
            gresponse.status = (Int32)response.StatusCode;
            gresponse.url = response.ResponseUri?.AbsoluteUri;
            gresponse.message = response.StatusDescription ?? response.ErrorMessage;
            // Unlike add and update, the parsed body is also kept on 200, so a successful delete
            // returns the server's single response too.
            if (response.StatusCode == HttpStatusCode.InternalServerError || response.StatusCode == HttpStatusCode.OK)
                gresponse.singleResponse = response.Data;
            return gresponse;
        }

        /// <summary>
        /// Sends all customers in one POST to customers/bulk, wrapped in a CustomerList. The
        /// BulkResponse is attached only on 200; any other status, 500 included, leaves
        /// bulkResponse unset.
        /// </summary>
        public GenericResponse bulkInsert(List<Customer> customers, String tokenApi, APIData apidata)
        {
            String server = apidata.url + "/" + apidata.apiVersion;

            var client = new RestClient(server);
            client.Authenticator = new HttpBasicAuthenticator(apidata.username, apidata.password);
            var request = new RestRequest("customers/bulk", Method.POST);
            request.AddHeader("api-token", tokenApi);
            request.RequestFormat = DataFormat.Json;
            request.AddBody(new CustomerList(customers));
            IRestResponse<BulkResponse> response = client.Execute<BulkResponse>(request);
            GenericResponse gresponse = new GenericResponse();
            gresponse.status = (Int32)response.StatusCode;
            gresponse.url = response.ResponseUri?.AbsoluteUri;
            gresponse.message = response.StatusDescription ?? response.ErrorMessage;
            if (response.StatusCode == HttpStatusCode.OK)
                gresponse.bulkResponse = response.Data;
            return gresponse;
        }

        /// <summary>
        /// skip and take become the skip and limit query values, and queryParam is appended
        /// unchanged, so extra filters need their own leading ampersand: skip 40, take 20 and
        /// &amp;active=1 give customers?skip=40&amp;limit=20&amp;active=1.
        /// </summary>
        public List<Customer> get(String queryParam, String tokenApi, APIData apidata, int skip, int take)
        {
            String server = apidata.url + "/" + apidata.apiVersion;
            var client = new RestClient(server);
            client.Authenticator = new HttpBasicAuthenticator(apidata.username, apidata.password);
            var request = new RestRequest("customers?skip=" + skip + "&limit=" + take + queryParam, Method.GET);
            request.AddHeader("api-token", tokenApi);
            request.RequestFormat = DataFormat.Json;

            IRestResponse<List<Customer>> response = client.Execute<List<Customer>>(request);
            // Writes the requested path to standard output on every call, whatever the status.
            Console.WriteLine(response.ResponseUri?.AbsolutePath);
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
                // Any status but 200, including 0 after a failed connection and other 2xx codes
                // such as 204, ends here with the URL, numeric code and message on three lines.
                throw new Exception("URL: " + response.ResponseUri?.AbsoluteUri + "\nCODE: " + (Int32)response.StatusCode + "\nSERVER: " + (response.StatusDescription ?? response.ErrorMessage));
            }
        }

    }
}
