/*
 * Sends price-list records to a REST API and reads them back, using RestSharp. Each method builds
 * its own client rooted at url plus "/" plus apiVersion, with basic authentication and an
 * api-token header, then sends one synchronous request. The four write methods copy the status,
 * final URL and message into a GenericResponse and attach the typed body only for chosen status
 * codes. get returns the deserialized list on 200 and throws on any other status. No state
 * survives between calls, so the credentials and token must be passed every time.
 */
using System;
using System.Net;
using System.Collections.Generic;
using RestSharp;
using net.ralmero.rcsdk.model;


namespace net.ralmero.rcsdk.rest{
    internal class  PriceListRest{

       public GenericResponse add(PriceList pricelist,String tokenApi, APIData apidata){
            
            // The parts are joined as given, so a url ending in "/" yields a double slash; url "U"
            // with apiVersion "v1" gives base "U/v1".
            String uri = apidata.url + "/" + apidata.apiVersion;
            
            var client = new RestClient(uri);
            // Basic credentials travel with every request alongside the api-token header; both
            // come from the caller.
            client.Authenticator = new HttpBasicAuthenticator(apidata.username, apidata.password);
            
            var request = new RestRequest("pricelist", Method.POST);
            request.AddHeader("api-token", tokenApi); 
            // The format has to be set before AddBody, which uses it to pick the JSON serializer
            // for the body.
            request.RequestFormat = DataFormat.Json;
            request.AddBody(pricelist);
            // Execute reports transport failures on the response rather than throwing; ResponseUri
            // is then unset, so url stays null and the message holds the error.
            IRestResponse<SingleResponse> response = client.Execute<SingleResponse>(request);

            
            GenericResponse ret = new GenericResponse();
             // The numeric HTTP status; when no response arrived RestSharp leaves StatusCode at 0.
             ret.status  = (int)response.StatusCode;
             ret.url  = response.ResponseUri?.AbsoluteUri ;
             // Prefers the server's reason phrase and falls back to RestSharp's error text when
             // that is null.
             ret.message = response.StatusDescription ?? response.ErrorMessage;
            
           

            // Writes the final URL to the console; when it is null an empty line is printed.
            Console.WriteLine(ret.url);

            // The deserialized body is attached only on 500, so a successful add returns just
            // status, url and message.
            if(response.StatusCode == HttpStatusCode.InternalServerError)
                ret.singleResponse  = response.Data;
            
            return ret;
        }

      

         /// <summary>
         /// The target comes from pricelist.unique_code appended as is: "PL1" gives
         /// "pricelist/PL1". The whole object is still sent as the body.
         /// </summary>
         public GenericResponse update(PriceList pricelist,String tokenApi, APIData apidata){
            
            String uri = apidata.url + "/" + apidata.apiVersion;
            
            var client = new RestClient(uri);
            client.Authenticator = new HttpBasicAuthenticator(apidata.username, apidata.password);

            var request = new RestRequest("pricelist/" + pricelist.unique_code, Method.PUT);
            request.AddHeader("api-token", tokenApi); 
            request.RequestFormat = DataFormat.Json;
            request.AddBody(pricelist);

            IRestResponse<SingleResponse> response = client.Execute<SingleResponse>(request);
            GenericResponse ret = new GenericResponse();
             ret.status  = (int)response.StatusCode;
             ret.url  = response.ResponseUri?.AbsoluteUri ;
             ret.message = response.StatusDescription ?? response.ErrorMessage;
             // As in add, only a 500 response attaches singleResponse.
             if(response.StatusCode == HttpStatusCode.InternalServerError)
                ret.singleResponse  = response.Data;
            
            return ret;
        }

        /// <summary>
        /// DELETE has no body, so no request format is set; code is appended unencoded to the path.
        /// </summary>
        public GenericResponse remove(String code, String tokenApi, APIData apidata){
            
            String uri = apidata.url + "/" + apidata.apiVersion;
            
            var client = new RestClient(uri);
            client.Authenticator = new HttpBasicAuthenticator(apidata.username, apidata.password);
            
            var request = new RestRequest("pricelist/" + code, Method.DELETE);
            request.AddHeader("api-token", tokenApi);

            IRestResponse<SingleResponse> response = client.Execute<SingleResponse>(request);

        
            GenericResponse ret = new GenericResponse();
                ret.status  = (int)response.StatusCode;
                ret.url  = response.ResponseUri?.AbsoluteUri ;
                ret.message = response.StatusDescription ?? response.ErrorMessage;
            
            // Unlike add and update, a 200 also attaches the deserialized body.
            if(response.StatusCode == HttpStatusCode.InternalServerError || response.StatusCode == HttpStatusCode.OK)
                ret.singleResponse  = response.Data;
            
            return ret;
        }

    /// <summary>
    /// Posts many price lists in one request to pricelist/bulk.
    /// </summary>
    public GenericResponse bulkInsert(List<PriceList> pricelists,String tokenApi, APIData apidata){
        
        String uri = apidata.url + "/" + apidata.apiVersion;
            
            var client = new RestClient(uri);
            client.Authenticator = new HttpBasicAuthenticator(apidata.username, apidata.password);
            
            var request = new RestRequest("pricelist/bulk", Method.POST);
            request.AddHeader("api-token", tokenApi); 
            request.RequestFormat = DataFormat.Json;
            // The body is the PriceListList built from the list, not the bare list.
            request.AddBody(new PriceListList(pricelists));

            IRestResponse<BulkResponse> response = client.Execute<BulkResponse>(request);
            
            GenericResponse ret = new GenericResponse();
             ret.status  = (int)response.StatusCode;
             ret.url  = response.ResponseUri?.AbsoluteUri ;
             ret.message = response.StatusDescription ?? response.ErrorMessage;

            // The bulk result is attached only on 200; every other status, 500 included, leaves
            // bulkResponse unset.
            if(response.StatusCode == HttpStatusCode.OK)
                ret.bulkResponse  = response.Data;

         return ret;
    }

        /// <summary>
        /// Fetches one page: skip and take become the skip and limit parameters. queryParam is
        /// appended verbatim, so it must begin with "&amp;", for example skip 20, take 10 and
        /// "&amp;name=x" give "pricelist?skip=20&amp;limit=10&amp;name=x".
        /// </summary>
        public List<PriceList> get(String queryParam , String tokenApi, APIData apidata, int skip , int take){
            String uri = apidata.url + "/" + apidata.apiVersion;
            var client = new RestClient(uri);
            client.Authenticator = new HttpBasicAuthenticator(apidata.username, apidata.password);
            var request = new RestRequest("pricelist?skip=" + skip + "&limit=" + take +  queryParam, Method.GET);
            request.AddHeader("api-token", tokenApi); 
            request.RequestFormat = DataFormat.Json;
             IRestResponse<List<PriceList>> response = client.Execute<List<PriceList>>(request);
            
            // Only a 200 returns data; every other result, including no response at all, goes to
            // the throw below.
            if(response.StatusCode == HttpStatusCode.OK){
                
                return response.Data;
            }

            else 
            {

                    GenericResponse ret = new GenericResponse();
                    ret.status  = (int)response.StatusCode;
                    ret.url  = response.ResponseUri?.AbsoluteUri ;
                    ret.message = response.StatusDescription ?? response.ErrorMessage;

                 
                 // The message has three lines, URL, CODE and SERVER; a 404 gives "CODE: 404" and
                 // "SERVER: Not Found", and with no response the URL is empty and SERVER carries
                 // RestSharp's error text.
                 throw(new Exception("URL: " + response.ResponseUri?.AbsoluteUri   + "\nCODE: " + (int)response.StatusCode   + "\nSERVER: " + (response.StatusDescription ?? response.ErrorMessage)));
            }
        }
        
    }

    

}
