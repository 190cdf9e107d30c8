/*
 * Sends create, update, delete, bulk-insert and paged-read calls for categories to a REST API
 * through RestSharp. Each method builds a fresh RestClient at apidata.url plus '/' plus
 * apidata.apiVersion, sets HTTP Basic credentials from apidata and sends the caller's token as an
 * api-token header, so no state is kept between calls. The four write methods copy the status,
 * final URL and message into a new GenericResponse, attaching the parsed body only for particular
 * status codes. get returns the parsed list on 200 and throws otherwise.
 */
using System;
using System.Collections.Generic;
using net.ralmero.rcsdk.model;
using RestSharp;
using System.Net;

namespace net.ralmero.rcsdk.rest
{
    internal class CategoryRest
    {

        /*
        * Insert a Category for a specified code
        */
        public GenericResponse add(Category category, string tokenApi, APIData apidata)
        {
            // For example, url "A" and apiVersion "v1" give the base "A/v1", and each request path
            // below is appended to that base.
            string endpoint = apidata.url + '/' + apidata.apiVersion;
            RestClient client = new RestClient(endpoint);
            client.Authenticator = new HttpBasicAuthenticator(apidata.username, apidata.password);

            RestRequest request = new RestRequest("categories", Method.POST);
            // The token comes in as a parameter on every call rather than from shared state, and
            // every method here sends it the same way.
            request.AddHeader("api-token", tokenApi);
            request.RequestFormat = DataFormat.Json;
            // RequestFormat is set to Json before AddBody so that category is serialized as a JSON
            // request body.
            request.AddBody(category);


            IRestResponse<SingleResponse> response = client.Execute<SingleResponse>(request);
            
            GenericResponse g = new GenericResponse();

            g.status = (int)response.StatusCode;
            // ResponseUri is null when no reply came, for example on a network failure; the url is
            // then left null and the message carries the transport error.
            g.url = response.ResponseUri?.AbsoluteUri;
            g.message = response.StatusDescription ?? response.ErrorMessage;

            // The body is kept in singleResponse only on a 500 reply; on any other status,
            // including success, it stays unset, so callers must judge success from status.
            if(response.StatusCode==HttpStatusCode.InternalServerError)
                g.singleResponse = response.Data;

            return g;
        }


        /*
        * Update a category for a specified code
        */
        public GenericResponse update(Category category, string tokenApi, APIData apidata)
        {
            string endpoint = apidata.url + '/' + apidata.apiVersion;
            RestClient client = new RestClient(endpoint);
            client.Authenticator = new HttpBasicAuthenticator(apidata.username, apidata.password);

            // The category's own code forms the path, e.g. code 80702010 gives PUT
            // categories/80702010, while the whole object still goes in the body.
            RestRequest request = new RestRequest("categories/" + category.code, Method.PUT);
            request.AddHeader("api-token", tokenApi);
            request.RequestFormat = DataFormat.Json;
            request.AddBody(category);

            IRestResponse<SingleResponse> response = client.Execute<SingleResponse>(request);

            GenericResponse g = new GenericResponse();

            g.status = (int)response.StatusCode;
            g.url = response.ResponseUri?.AbsoluteUri;
            g.message = response.StatusDescription ?? response.ErrorMessage;

            if (response.StatusCode == HttpStatusCode.InternalServerError)
                g.singleResponse = response.Data;

            return g;
        }

        /*
        * Delete a Category for a specified code
        */
        public GenericResponse remove(string code, string tokenApi, APIData apidata)
        {
            string endpoint = apidata.url + '/' + apidata.apiVersion;
            RestClient client = new RestClient(endpoint);
            client.Authenticator = new HttpBasicAuthenticator(apidata.username, apidata.password);

            // A delete sets no body or format; only the path and the token identify the target.
            RestRequest request = new RestRequest("categories/" + code, Method.DELETE);
            request.AddHeader("api-token", tokenApi);
            
            IRestResponse<SingleResponse> response = client.Execute<SingleResponse>(request);

            GenericResponse g = new GenericResponse();

            g.status = (int)response.StatusCode;
            g.url = response.ResponseUri?.AbsoluteUri;
            g.message = response.StatusDescription ?? response.ErrorMessage;

            // Unlike add and update, remove also keeps the parsed body on 200, so singleResponse
            // is filled for both success and server error.
            if (response.StatusCode == HttpStatusCode.InternalServerError || response.StatusCode == HttpStatusCode.OK)
                g.singleResponse = response.Data;

            return g;
        }



        /*
         * Insert a list of categories
         */
        public GenericResponse bulkInsert(List<Category> categories, string tokenApi, APIData apidata)
        {
            string endpoint = apidata.url + '/' + apidata.apiVersion;
            RestClient client = new RestClient(endpoint);
            client.Authenticator = new HttpBasicAuthenticator(apidata.username, apidata.password);

            RestRequest request = new RestRequest("categories/bulk", Method.POST);
            request.AddHeader("api-token", tokenApi);
            request.RequestFormat = DataFormat.Json;
            // The list goes out wrapped in a CategoryList rather than as the bare List.
            request.AddBody(new CategoryList(categories));

            // The reply is parsed as a BulkResponse, and only a 200 reply is stored in
            // bulkResponse; any other status leaves it unset.
            IRestResponse<BulkResponse> response = client.Execute<BulkResponse>(request);

            GenericResponse g = new GenericResponse();

            g.status = (int)response.StatusCode;
            g.url = response.ResponseUri?.AbsoluteUri;
            g.message = response.StatusDescription ?? response.ErrorMessage;

            if (response.StatusCode == HttpStatusCode.OK)
            {
                g.bulkResponse = response.Data;
            }

            return g;
        }


        /*
        * Get a list of Category.
        * You can specify a queryParam to retrieve an especific category or a category list
        * 
        * Ex: "&code=80702010"
        * will retrieve the category with this code.
        * 
        * Ex: "&code=8*"
        * will retrieve the categories starting with 8
        */
        public List<Category> get(string queryParam, string tokenApi, APIData apidata, int skip, int take)
        {
            string endpoint = apidata.url + '/' + apidata.apiVersion;
            RestClient client = new RestClient(endpoint);
            client.Authenticator = new HttpBasicAuthenticator(apidata.username, apidata.password);

            // queryParam is appended verbatim after limit, so it must begin with '&'. For example,
            // skip 0, take 50 and "&code=8*" give categories?skip=0&limit=50&code=8*, with take
            // sent as the limit parameter.
            RestRequest request = new RestRequest("categories?skip="+skip+"&limit="+take+queryParam, Method.GET);
            request.AddHeader("api-token", tokenApi);
            
            IRestResponse<List<Category>> response = client.Execute<List<Category>>(request);

            if (response.StatusCode == HttpStatusCode.OK)
            {
                // Only a 200 reply yields a list; any other status ends in the exception below.
                return response.Data;
                
            }
            else
            {
                GenericResponse g = new GenericResponse();
                g.status = (int)response.StatusCode;
                g.url = response.ResponseUri?.AbsoluteUri;
                g.message = response.StatusDescription ?? response.ErrorMessage;
                // The message puts the final URL, the numeric status and the server text on
                // separate lines; the URL part is empty when no reply arrived, since concatenating
                // null adds nothing.
                throw new Exception("URL: "+ response.ResponseUri?.AbsoluteUri+"\nCODE: "+ (int)response.StatusCode+"\nSERVER: "+ (response.StatusDescription ?? response.ErrorMessage));
            }
        }


    }
}
