/*
 * Sends product records to a REST API and reads them back, in the same way as the price-list calls
 * but against the "products" resource. Each method builds a RestSharp client rooted at
 * url/apiVersion with basic authentication and an api-token header. The write methods turn the
 * response into a GenericResponse and attach the typed body only for chosen status codes. get
 * returns the deserialized product list on 200 and throws otherwise. Nothing is cached, so every
 * call needs the APIData and token again.
 */
using System;
using System.Net;
using System.Collections.Generic;
using RestSharp;
using net.ralmero.rcsdk.model;


namespace net.ralmero.rcsdk.rest{
    internal class  ProductRest{

       public GenericResponse add(Product product,String tokenApi, APIData apidata){
            
            // No trimming, so a trailing "/" on url leaves a double slash before the version.
            String uri = apidata.url + "/" + apidata.apiVersion;
            
            var client = new RestClient(uri);
            client.Authenticator = new HttpBasicAuthenticator(apidata.username, apidata.password);
            
            var request = new RestRequest("products", Method.POST);
             request.AddHeader("api-token", tokenApi); 
            // Must come before AddBody so that the product is serialized as JSON.
            request.RequestFormat = DataFormat.Json;
            request.AddBody(product);
            // Transport failures come back on the response rather than as exceptions, with
            // StatusCode 0 and no ResponseUri.
            IRestResponse<SingleResponse> response = client.Execute<SingleResponse>(request);

            GenericResponse ret = new GenericResponse();
             ret.status  = (int)response.StatusCode;
             ret.url  = response.ResponseUri?.AbsoluteUri ;
             ret.message = response.StatusDescription ?? response.ErrorMessage;

            

            // Only a 500 carries the deserialized SingleResponse; on success the caller sees
            // status, url and message alone.
            if(response.StatusCode == HttpStatusCode.InternalServerError)
                ret.singleResponse  = response.Data;
            
            return ret;
        }

      

         /// <summary>
         /// The path uses product.code appended raw, so code "A1" targets "products/A1"; the
         /// price-list update keys on unique_code instead.
         /// </summary>
         public GenericResponse update(Product product,String tokenApi, APIData apidata){
            
            String uri = apidata.url + "/" + apidata.apiVersion;
            
            var client = new RestClient(uri);
            
            client.Authenticator = new HttpBasicAuthenticator(apidata.username, apidata.password);

            var request = new RestRequest("products/" + product.code, Method.PUT);
            request.AddHeader("api-token", tokenApi); 
            
            request.RequestFormat = DataFormat.Json;

            request.AddBody(product);
            IRestResponse<SingleResponse> response = client.Execute<SingleResponse>(request);
            
            GenericResponse ret = new GenericResponse();
            ret.status  = (int)response.StatusCode;
             ret.url  = response.ResponseUri?.AbsoluteUri ;
             ret.message = response.StatusDescription ?? response.ErrorMessage;

             // Same rule as add: the body is kept only on 500.
             if(response.StatusCode == HttpStatusCode.InternalServerError)
                ret.singleResponse  = response.Data;
         return ret;

        }

        /// <summary>
        /// Sends a bodiless DELETE to products/{code}, with code left unencoded.
        /// </summary>
        public GenericResponse remove(String code, String tokenApi, APIData apidata){
            
            String uri = apidata.url + "/" + apidata.apiVersion;
            var client = new RestClient(uri);
            client.Authenticator = new HttpBasicAuthenticator(apidata.username, apidata.password);
            
            var request = new RestRequest("products/" + code, Method.DELETE);
            request.AddHeader("api-token", tokenApi);

            IRestResponse<SingleResponse> response = client.Execute<SingleResponse>(request);

          
            GenericResponse ret = new GenericResponse();
                ret.status  = (int)response.StatusCode;
                ret.url  = response.ResponseUri?.AbsoluteUri ;
                ret.message = response.StatusDescription ?? response.ErrorMessage;

            // Both 500 and 200 attach the parsed body here, unlike add and update.
            if(response.StatusCode == HttpStatusCode.InternalServerError || response.StatusCode == HttpStatusCode.OK)
                ret.singleResponse  = response.Data;
            
            return ret;
        }

    /// <summary>
    /// Sends the whole batch in one POST to products/bulk.
    /// </summary>
    public GenericResponse bulkInsert(List<Product> products,String tokenApi, APIData apidata){
        
        String uri = apidata.url + "/" + apidata.apiVersion;
            
            var client = new RestClient(uri);
            client.Authenticator = new HttpBasicAuthenticator(apidata.username, apidata.password);
            
            var request = new RestRequest("products/bulk", Method.POST);
            request.AddHeader("api-token", tokenApi); 
            request.RequestFormat = DataFormat.Json;
            // The serialized body is the ProductList wrapper built from the list, not the list
            // itself.
            request.AddBody(new ProductList(products));

            IRestResponse<BulkResponse> response = client.Execute<BulkResponse>(request);
            
            GenericResponse ret = new GenericResponse();
              ret.status  = (int)response.StatusCode;
             ret.url  = response.ResponseUri?.AbsoluteUri ;
             ret.message = response.StatusDescription ?? response.ErrorMessage;

            // bulkResponse is filled only on 200; any other status returns only status, url and
            // message.
            if(response.StatusCode == HttpStatusCode.OK)
                ret.bulkResponse  = response.Data;

         return ret;
    }

        /// <summary>
        /// Returns one page of products; take is sent as limit and queryParam is glued on verbatim,
        /// so it needs a leading "&amp;".
        /// </summary>
        public List<Product> get(String queryParam , String tokenApi, APIData apidata , int skip , int take){
            String uri = apidata.url + "/" + apidata.apiVersion;
            var client = new RestClient(uri);
            client.Authenticator = new HttpBasicAuthenticator(apidata.username, apidata.password);
            // For example, skip 0, take 50 and "&active=1" give
            // "products?skip=0&limit=50&active=1".
            var request = new RestRequest("products?skip="+ skip + "&limit=" + take + queryParam, Method.GET);
            request.AddHeader("api-token", tokenApi); 
            request.RequestFormat = DataFormat.Json;
             IRestResponse<List<Product>> response = client.Execute<List<Product>>(request);
            
            if(response.StatusCode == HttpStatusCode.OK){
                
                return response.Data;
            }

            else 
            {

                GenericResponse ret = new GenericResponse();
                    ret.status  = (int)response.StatusCode;
                    ret.url  = response.ResponseUri?.AbsoluteUri ;
                    ret.message = response.StatusDescription ?? response.ErrorMessage;

                // Every status other than 200, including 0 when no response arrived, raises a
                // plain Exception with URL, CODE and SERVER lines.
                throw(new Exception("URL: " + response.ResponseUri?.AbsoluteUri   + "\nCODE: " + (int)response.StatusCode   + "\nSERVER: " + (response.StatusDescription ?? response.ErrorMessage)));
                
            }
        }
        
    }
}
