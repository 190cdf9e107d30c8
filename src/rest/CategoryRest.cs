using System;
using System.Collections.Generic;
using net.ralmero.rcsdk.model;
using RestSharp;
using System.Net;

namespace net.ralmero.rcsdk.rest
{
    /// <summary>
    /// Category calls. Each builds a fresh client on url/apiVersion with Basic auth and sends the
    /// session token in the api-token header.
    /// </summary>
    internal class CategoryRest
    {

        /*
        * Insert a Category for a specified code
        */
        public GenericResponse add(Category category, string tokenApi, APIData apidata)
        {
            string endpoint = apidata.url + '/' + apidata.apiVersion;
            RestClient restRequest = new RestClient(endpoint);
            restRequest.Authenticator = new HttpBasicAuthenticator(apidata.username, apidata.password);

            RestRequest restApiSend = new RestRequest("categories", Method.POST);
            restApiSend.AddHeader("api-token", tokenApi);
            restApiSend.RequestFormat = DataFormat.Json;
            restApiSend.AddBody(category);


            IRestResponse<SingleResponse> restRespSend = restRequest.Execute<SingleResponse>(restApiSend);
            
            GenericResponse g = new GenericResponse();

            // Non-2xx statuses are returned in the result rather than thrown, so callers must
            // check status.
            g.status = (int)restRespSend.StatusCode;
            // ResponseUri is null when no reply came, for example on a network failure; the url is
            // then left null and the message carries the transport error.
            g.url = restRespSend.ResponseUri?.AbsoluteUri;
            g.message = restRespSend.StatusDescription ?? restRespSend.ErrorMessage;

            // Only on 500 is the body kept, since that is when it carries the error text.
            if(restRespSend.StatusCode==HttpStatusCode.InternalServerError)
                g.singleResponse = restRespSend.Data;

            return g;
        }


        /*
        * Update a category for a specified code
        */
        public GenericResponse update(Category category, string tokenApi, APIData apidata)
        {
            string endpoint = apidata.url + '/' + apidata.apiVersion;
            RestClient restRequest = new RestClient(endpoint);
            restRequest.Authenticator = new HttpBasicAuthenticator(apidata.username, apidata.password);

            // The code goes into the path unescaped, so codes with '/' or '?' change the URL.
            RestRequest restApiSend = new RestRequest("categories/" + category.code, Method.PUT);
            restApiSend.AddHeader("api-token", tokenApi);
            restApiSend.RequestFormat = DataFormat.Json;
            restApiSend.AddBody(category);

            IRestResponse<SingleResponse> restRespSend = restRequest.Execute<SingleResponse>(restApiSend);

            GenericResponse g = new GenericResponse();

            g.status = (int)restRespSend.StatusCode;
            g.url = restRespSend.ResponseUri?.AbsoluteUri;
            g.message = restRespSend.StatusDescription ?? restRespSend.ErrorMessage;

            if (restRespSend.StatusCode == HttpStatusCode.InternalServerError)
                g.singleResponse = restRespSend.Data;

            return g;
        }

        /*
        * Delete a Category for a specified code
        */
        public GenericResponse remove(string code, string tokenApi, APIData apidata)
        {
            string endpoint = apidata.url + '/' + apidata.apiVersion;
            RestClient restRequest = new RestClient(endpoint);
            restRequest.Authenticator = new HttpBasicAuthenticator(apidata.username, apidata.password);

            RestRequest restApiSend = new RestRequest("categories/" + code, Method.DELETE);
            restApiSend.AddHeader("api-token", tokenApi);
            
            IRestResponse<SingleResponse> restRespSend = restRequest.Execute<SingleResponse>(restApiSend);

            GenericResponse g = new GenericResponse();

            g.status = (int)restRespSend.StatusCode;
            g.url = restRespSend.ResponseUri?.AbsoluteUri;
            g.message = restRespSend.StatusDescription ?? restRespSend.ErrorMessage;

            // On 200 the body holds the removed id; on 500 it holds the error.
            if (restRespSend.StatusCode == HttpStatusCode.InternalServerError || restRespSend.StatusCode == HttpStatusCode.OK)
                g.singleResponse = restRespSend.Data;

            return g;
        }



        /*
         * Insert a list of categories
         */
        public GenericResponse bulkInsert(List<Category> categories, string tokenApi, APIData apidata)
        {
            string endpoint = apidata.url + '/' + apidata.apiVersion;
            RestClient restRequest = new RestClient(endpoint);
            restRequest.Authenticator = new HttpBasicAuthenticator(apidata.username, apidata.password);

            RestRequest restApiSend = new RestRequest("categories/bulk", Method.POST);
            restApiSend.AddHeader("api-token", tokenApi);
            restApiSend.RequestFormat = DataFormat.Json;
            // Wrapped so the body is an object with the list under one key, as the bulk endpoint
            // expects.
            restApiSend.AddBody(new CategoryList(categories));

            IRestResponse<BulkResponse> restRespSend = restRequest.Execute<BulkResponse>(restApiSend);

            GenericResponse g = new GenericResponse();

            g.status = (int)restRespSend.StatusCode;
            g.url = restRespSend.ResponseUri?.AbsoluteUri;
            g.message = restRespSend.StatusDescription ?? restRespSend.ErrorMessage;

            // The per-item result is kept only on 200.
            if (restRespSend.StatusCode == HttpStatusCode.OK)
            {
                g.bulkResponse = restRespSend.Data;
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
            RestClient restRequest = new RestClient(endpoint);
            restRequest.Authenticator = new HttpBasicAuthenticator(apidata.username, apidata.password);

            // skip and take page through results, for example skip=20, take=10 gives items 21 to
            // 30; queryParam is added as is and must start with '&'.
            RestRequest restApiSend = new RestRequest("categories?skip="+skip+"&limit="+take+queryParam, Method.GET);
            restApiSend.AddHeader("api-token", tokenApi);
            
            IRestResponse<List<Category>> restRespSend = restRequest.Execute<List<Category>>(restApiSend);

            if (restRespSend.StatusCode == HttpStatusCode.OK)
            {
                List<Category> lCategory = restRespSend.Data;
                return lCategory;
                
            }
            else
            {
                GenericResponse g = new GenericResponse();
                g.status = (int)restRespSend.StatusCode;
                g.url = restRespSend.ResponseUri?.AbsoluteUri;
                g.message = restRespSend.StatusDescription ?? restRespSend.ErrorMessage;
                // Unlike the other calls, a failed listing throws, with URL, status code and
                // server text in the message.
                throw new Exception("URL: "+ restRespSend.ResponseUri?.AbsoluteUri+"\nCODE: "+ (int)restRespSend.StatusCode+"\nSERVER: "+ (restRespSend.StatusDescription ?? restRespSend.ErrorMessage));
            }
        }


    }
}
