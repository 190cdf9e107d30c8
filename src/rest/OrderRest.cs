/*
 * Reads pages of orders and posts bulk status changes for them, each call on a new RestClient with
 * basic credentials and the api-token header. get returns the parsed list on 200 and throws with
 * URL, code and message otherwise. updateStatus returns a GenericResponse whose bulk result is
 * filled only on 200.
 */
using System;
using System.Collections.Generic;
using net.ralmero.rcsdk.model;
using RestSharp;
using System.Net;

namespace net.ralmero.rcsdk.rest
{
    class OrderRest
    {

        public List<Order> get(String queryParam, String tokenApi, APIData apidata, int skip, int take)
        {
            String server = apidata.url + "/" + apidata.apiVersion;
            var client = new RestClient(server);
            client.Authenticator = new HttpBasicAuthenticator(apidata.username, apidata.password);
            // queryParam is appended after the limit value as is: skip 0, take 100 and &state=new
            // give orders?skip=0&limit=100&state=new.
            var request = new RestRequest("orders?skip=" + skip + "&limit=" + take + queryParam, Method.GET);
            request.AddHeader("api-token", tokenApi);
            request.RequestFormat = DataFormat.Json;

            IRestResponse<List<Order>> response = client.Execute<List<Order>>(request);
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
                throw new Exception("URL: " + response.ResponseUri?.AbsoluteUri + "\nCODE: " + (Int32)response.StatusCode + "\nSERVER: " + (response.StatusDescription ?? response.ErrorMessage));
            }
        }

        /// <summary>
        /// The status entries go out in one POST body wrapped in an OrderStatusList; on any status
        /// other than 200 the caller gets only status, URL and message.
        /// </summary>
        public GenericResponse updateStatus(List<OrderStatus> orderGUIDS, String tokenApi, APIData apidata)
        {
            String server = apidata.url + "/" + apidata.apiVersion;

            var client = new RestClient(server);
            client.Authenticator = new HttpBasicAuthenticator(apidata.username, apidata.password);
            var request = new RestRequest(server + "/orders/status/bulk", Method.POST);
            request.AddHeader("api-token", tokenApi);
            request.RequestFormat = DataFormat.Json;
            request.AddBody(new OrderStatusList(orderGUIDS));
            IRestResponse<BulkResponse> response = client.Execute<BulkResponse>(request);
            GenericResponse gresponse = new GenericResponse();
            gresponse.status = (Int32)response.StatusCode;
            gresponse.url = response.ResponseUri?.AbsoluteUri;
            gresponse.message = response.StatusDescription ?? response.ErrorMessage;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                gresponse.bulkResponse = response.Data;
            }
            return gresponse;
        }

    }
}
