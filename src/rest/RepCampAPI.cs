/*
 * Exposes one facade that forwards customer, category, manufacturer, product, order, price list,
 * price list line and stock operations to per-resource REST helpers. Every data method follows the
 * same path: it checks auth.readyToGo() and throws if that fails, creates a fresh helper object,
 * then passes it the payload with the token from auth.getAuthtoken().getTokenApi() and the APIData
 * from auth. The only state held here is the Auth object obtained from Auth.getInstance(). API
 * data is set on it through the constructor or setAPIData, and a token is requested through
 * authenticateMe. The list-reading methods also turn a list of query fragments into one
 * ampersand-joined string before forwarding it.
 */
namespace net.ralmero.rcsdk.rest
{
    using net.ralmero.rcsdk.model;
    using System;
    using System.Collections.Generic;

    public class RepCampAPI
    {
        /// <summary>
        /// Every method delegates to this object. Both constructors assign it from
        /// Auth.getInstance(), and it is never replaced afterwards, so all API data and token reads
        /// go through it.
        /// </summary>
        private Auth auth = null;

        /// <summary>
        /// Sets no API data on auth, so later calls use whatever data the object returned by
        /// Auth.getInstance() already holds, until setAPIData is called.
        /// </summary>
        public RepCampAPI()
        {
            auth = Auth.getInstance();
        }

        /// <summary>
        /// Applies apidata to auth right after obtaining it, so the facade is configured in one
        /// step; setAPIData can still replace the data later.
        /// </summary>
        public RepCampAPI(APIData apidata)
        {
            auth = Auth.getInstance();
            auth.setAPIData(apidata);
        }
        /// <summary>
        /// Later calls read the API data from auth at the moment they run, so a change made here
        /// affects the next request without creating a new RepCampAPI.
        /// </summary>
        public void setAPIData(APIData apidata)
        {
            auth.setAPIData(apidata);
        }

        public APIData getAPIData()
        {
            return auth.getAPIData();
        }

        /// <summary>
        /// Returns whatever token auth currently holds; each data method sends this same object's
        /// getTokenApi() value.
        /// </summary>
        public Authtoken getAuthtoken()
        {
            return auth.getAuthtoken();
        }

        /// <summary>
        /// Delegates authentication entirely to auth and returns its result. The data methods below
        /// read the token from auth afterwards, so they depend on auth holding one when they run.
        /// </summary>
        public bool authenticateMe()
        {
            return auth.authenticateMe();
        }

        /// <summary>
        /// Creates a new CustomerRest for each call and passes it the customer with the current API
        /// token and API data. The helper's GenericResponse is returned unchanged.
        /// </summary>
        public GenericResponse addCustomer(Customer customer)
        {
            try
            {
                // Every data method shares this guard: when auth is not ready, a plain Exception
                // is thrown before any helper is built or any request is sent.
                if (!auth.readyToGo())
                    throw (new Exception("No API Data found. Set it before using authenticateMe()"));

                rest.CustomerRest cr = new CustomerRest();
                // The token is read through getAuthtoken().getTokenApi() at call time, so a token
                // replaced on auth between calls is picked up here.
                return cr.add(customer, auth.getAuthtoken().getTokenApi(), auth.getAPIData());
            }
            catch (Exception e) { throw e; }
        }
        /// <summary>
        /// Same path as addCustomer, but calls the helper's update method with the full customer
        /// object.
        /// </summary>
        public GenericResponse updateCustomer(Customer customer)
        {
            try
            {
                if (!auth.readyToGo())
                    throw (new Exception("No API Data found. Set it before using authenticateMe()"));

                rest.CustomerRest cr = new CustomerRest();
                return cr.update(customer, auth.getAuthtoken().getTokenApi(), auth.getAPIData());
            }
            catch (Exception e) { throw e; }
        }
        /// <summary>
        /// Identifies the customer only by code; the string is handed to CustomerRest.remove as
        /// given.
        /// </summary>
        public GenericResponse removeCustomer(string code)
        {
            try
            {
                if (!auth.readyToGo())
                    throw (new Exception("No API Data found. Set it before using authenticateMe()"));

                rest.CustomerRest cr = new CustomerRest();
                return cr.remove(code, auth.getAuthtoken().getTokenApi(), auth.getAPIData());
            }
            catch (Exception e) { throw e; }
        }
        /// <summary>
        /// Sends the whole list in one bulkInsert call instead of calling add per customer. The
        /// list is passed through with no check for null or empty.
        /// </summary>
        public GenericResponse uploadCustomers(List<Customer> customers)
        {
            try
            {
                if (!auth.readyToGo())
                    throw (new Exception("No API Data found. Set it before using authenticateMe()"));

                rest.CustomerRest cr = new CustomerRest();
                return cr.bulkInsert(customers, auth.getAuthtoken().getTokenApi(), auth.getAPIData());
            }
            catch (Exception e) { throw e; }

        }
        /// <summary>
        /// Reads one page of customers. skip and take are forwarded to the helper, and the query
        /// fragments are flattened into one string first.
        /// </summary>
        public List<Customer> getCustomers(List<string> queryParam, int skip, int take)
        {
            try
            {
                if (!auth.readyToGo())
                    throw (new Exception("No API Data found. Set it before using authenticateMe()"));

                // Starts empty, so a null or empty queryParam adds no extra filters.
                string query = "";
                // Each entry gets an ampersand prefix and is appended verbatim, with no encoding
                // or validation. For example, ["a=1", "b=2"] becomes "&a=1&b=2", ready to follow
                // existing query parameters.
                if (queryParam != null)
                    foreach (string q in queryParam)
                        query += "&" + q;

                rest.CustomerRest cr = new CustomerRest();
                return cr.get(query, auth.getAuthtoken().getTokenApi(), auth.getAPIData(), skip, take);
            }
            catch (Exception e) { throw e; }
        }


        /// <summary>
        /// Category operations repeat the customer pattern: each builds a new CategoryRest and
        /// forwards the token and API data.
        /// </summary>
        public GenericResponse addCategory(Category category)
        {
            try
            {
                if (!auth.readyToGo())
                    throw (new Exception("No API Data found. Set it before using authenticateMe()"));

                rest.CategoryRest cr = new CategoryRest();
                return cr.add(category, auth.getAuthtoken().getTokenApi(), auth.getAPIData());
            }
            catch (Exception e) { throw e; }
        }
        public GenericResponse updateCategory(Category category)
        {
            try
            {
                if (!auth.readyToGo())
                    throw (new Exception("No API Data found. Set it before using authenticateMe()"));

                rest.CategoryRest cr = new CategoryRest();
                return cr.update(category, auth.getAuthtoken().getTokenApi(), auth.getAPIData());
            }
            catch (Exception e) { throw e; }
        }
        public GenericResponse removeCategory(string code)
        {
            try
            {
                if (!auth.readyToGo())
                    throw (new Exception("No API Data found. Set it before using authenticateMe()"));

                rest.CategoryRest cr = new CategoryRest();
                return cr.remove(code, auth.getAuthtoken().getTokenApi(), auth.getAPIData());
            }
            catch (Exception e) { throw e; }
        }
        public GenericResponse uploadCategories(List<Category> categories)
        {
            try
            {
                if (!auth.readyToGo())
                    throw (new Exception("No API Data found. Set it before using authenticateMe()"));

                rest.CategoryRest cr = new CategoryRest();
                return cr.bulkInsert(categories, auth.getAuthtoken().getTokenApi(), auth.getAPIData());
            }
            catch (Exception e) { throw e; }

        }
        /// <summary>
        /// Builds the same ampersand-joined query string as getCustomers; a null list yields an
        /// empty string.
        /// </summary>
        public List<Category> getCategories(List<string> queryParam, int skip, int take)
        {
            try
            {
                if (!auth.readyToGo())
                    throw (new Exception("No API Data found. Set it before using authenticateMe()"));

                string query = "";
                if (queryParam != null)
                    foreach (string q in queryParam)
                        query += "&" + q;

                rest.CategoryRest cr = new CategoryRest();
                return cr.get(query, auth.getAuthtoken().getTokenApi(), auth.getAPIData(), skip, take);
            }
            catch (Exception e) { throw e; }
        }


        /// <summary>
        /// Manufacturer operations mirror the category ones, going through ManufacturerRest.
        /// </summary>
        public GenericResponse addManufacturer(Manufacturer manufacturer)
        {
            try
            {
                if (!auth.readyToGo())
                    throw (new Exception("No API Data found. Set it before using authenticateMe()"));

                rest.ManufacturerRest cr = new ManufacturerRest();
                return cr.add(manufacturer, auth.getAuthtoken().getTokenApi(), auth.getAPIData());
            }
            catch (Exception e) { throw e; }
        }
        public GenericResponse updateManufacturer(Manufacturer manufacturer)
        {
            try
            {
                if (!auth.readyToGo())
                    throw (new Exception("No API Data found. Set it before using authenticateMe()"));

                rest.ManufacturerRest cr = new ManufacturerRest();
                return cr.update(manufacturer, auth.getAuthtoken().getTokenApi(), auth.getAPIData());
            }
            catch (Exception e) { throw e; }
        }
        public GenericResponse removeManufacturer(string code)
        {
            try
            {
                if (!auth.readyToGo())
                    throw (new Exception("No API Data found. Set it before using authenticateMe()"));

                rest.ManufacturerRest cr = new ManufacturerRest();
                return cr.remove(code, auth.getAuthtoken().getTokenApi(), auth.getAPIData());
            }
            catch (Exception e) { throw e; }
        }
        public GenericResponse uploadManufacturers(List<Manufacturer> manufacturers)
        {
            try
            {
                if (!auth.readyToGo())
                    throw (new Exception("No API Data found. Set it before using authenticateMe()"));

                rest.ManufacturerRest cr = new ManufacturerRest();
                return cr.bulkInsert(manufacturers, auth.getAuthtoken().getTokenApi(), auth.getAPIData());
            }
            catch (Exception e) { throw e; }

        }
        public List<Manufacturer> getManufacturers(List<string> queryParam, int skip, int take)
        {
            try
            {
                if (!auth.readyToGo())
                    throw (new Exception("No API Data found. Set it before using authenticateMe()"));

                string query = "";
                if (queryParam != null)
                    foreach (string q in queryParam)
                        query += "&" + q;

                rest.ManufacturerRest cr = new ManufacturerRest();
                return cr.get(query, auth.getAuthtoken().getTokenApi(), auth.getAPIData(), skip, take);
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Product operations follow the same guard, helper and forward sequence through
        /// ProductRest.
        /// </summary>
        public GenericResponse addProduct(Product product)
        {
            try
            {
                if (!auth.readyToGo())
                    throw (new Exception("No API Data found. Set it before using authenticateMe()"));

                rest.ProductRest cr = new ProductRest();
                return cr.add(product, auth.getAuthtoken().getTokenApi(), auth.getAPIData());
            }
            catch (Exception e) { throw e; }
        }
        public GenericResponse updateProduct(Product product)
        {
            try
            {
                if (!auth.readyToGo())
                    throw (new Exception("No API Data found. Set it before using authenticateMe()"));

                rest.ProductRest cr = new ProductRest();
                return cr.update(product, auth.getAuthtoken().getTokenApi(), auth.getAPIData());
            }
            catch (Exception e) { throw e; }
        }
        public GenericResponse removeProduct(string code)
        {
            try
            {
                if (!auth.readyToGo())
                    throw (new Exception("No API Data found. Set it before using authenticateMe()"));

                rest.ProductRest cr = new ProductRest();
                return cr.remove(code, auth.getAuthtoken().getTokenApi(), auth.getAPIData());
            }
            catch (Exception e) { throw e; }
        }
        public GenericResponse uploadProducts(List<Product> products)
        {
            try
            {
                if (!auth.readyToGo())
                    throw (new Exception("No API Data found. Set it before using authenticateMe()"));

                rest.ProductRest cr = new ProductRest();
                return cr.bulkInsert(products, auth.getAuthtoken().getTokenApi(), auth.getAPIData());
            }
            catch (Exception e) { throw e; }

        }
        public List<Product> getProducts(List<string> queryParam, int skip, int take)
        {
            try
            {
                if (!auth.readyToGo())
                    throw (new Exception("No API Data found. Set it before using authenticateMe()"));

                string query = "";
                if (queryParam != null)
                    foreach (string q in queryParam)
                        query += "&" + q;

                rest.ProductRest cr = new ProductRest();
                return cr.get(query, auth.getAuthtoken().getTokenApi(), auth.getAPIData(), skip, take);
            }
            catch (Exception e) { throw e; }
        }


        /// <summary>
        /// Orders can only be read or have their status updated here; no add, update or remove of
        /// whole orders is exposed.
        /// </summary>
        public List<Order> getOrders(List<string> queryParam, int skip, int take)
        {
            try
            {
                if (!auth.readyToGo())
                    throw (new Exception("No API Data found. Set it before using authenticateMe()"));

                string query = "";
                if (queryParam != null)
                    foreach (string q in queryParam)
                        query += "&" + q;

                rest.OrderRest cr = new OrderRest();
                return cr.get(query, auth.getAuthtoken().getTokenApi(), auth.getAPIData(), skip, take);
            }
            catch (Exception e) { throw e; }
        }
        /// <summary>
        /// Passes the whole list of status changes in a single updateStatus call and returns the
        /// helper's GenericResponse as is.
        /// </summary>
        public GenericResponse updateOrdersStatus(List<OrderStatus> orderStatuses)
        {
            try
            {
                if (!auth.readyToGo())
                    throw (new Exception("No API Data found. Set it before using authenticateMe()"));

                rest.OrderRest or = new rest.OrderRest();
                return or.updateStatus(orderStatuses, auth.getAuthtoken().getTokenApi(), auth.getAPIData());
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Price list operations go through PriceListRest and follow the same pattern.
        /// </summary>
        public GenericResponse addPriceList(PriceList pricelist)
        {
            try
            {
                if (!auth.readyToGo())
                    throw (new Exception("No API Data found. Set it before using authenticateMe()"));

                rest.PriceListRest cr = new PriceListRest();
                return cr.add(pricelist, auth.getAuthtoken().getTokenApi(), auth.getAPIData());
            }
            catch (Exception e) { throw e; }
        }
        public GenericResponse updatePriceList(PriceList pricelist)
        {
            try
            {
                if (!auth.readyToGo())
                    throw (new Exception("No API Data found. Set it before using authenticateMe()"));

                rest.PriceListRest cr = new PriceListRest();
                return cr.update(pricelist, auth.getAuthtoken().getTokenApi(), auth.getAPIData());
            }
            catch (Exception e) { throw e; }
        }
        /// <summary>
        /// Price lists are removed by unique_code, which is passed unchanged to the helper's remove
        /// method.
        /// </summary>
        public GenericResponse removePriceList(string unique_code)
        {
            try
            {
                if (!auth.readyToGo())
                    throw (new Exception("No API Data found. Set it before using authenticateMe()"));

                rest.PriceListRest cr = new PriceListRest();
                return cr.remove(unique_code, auth.getAuthtoken().getTokenApi(), auth.getAPIData());
            }
            catch (Exception e) { throw e; }
        }
        public GenericResponse uploadPriceLists(List<PriceList> priceListList)
        {
            try
            {
                if (!auth.readyToGo())
                    throw (new Exception("No API Data found. Set it before using authenticateMe()"));

                rest.PriceListRest cr = new PriceListRest();
                return cr.bulkInsert(priceListList, auth.getAuthtoken().getTokenApi(), auth.getAPIData());
            }
            catch (Exception e) { throw e; }

        }
        public List<PriceList> getPriceLists(List<string> queryParam, int skip, int take)
        {
            try
            {
                if (!auth.readyToGo())
                    throw (new Exception("No API Data found. Set it before using authenticateMe()"));

                string query = "";
                if (queryParam != null)
                    foreach (string q in queryParam)
                        query += "&" + q;

                rest.PriceListRest cr = new PriceListRest();
                return cr.get(query, auth.getAuthtoken().getTokenApi(), auth.getAPIData(), skip, take);
            }
            catch (Exception e) { throw e; }
        }



        /// <summary>
        /// Price list lines have their own helper, PriceListLineRest, separate from the price list
        /// one.
        /// </summary>
        public GenericResponse addPriceListLine(PriceListLine pricelistline)
        {
            try
            {
                if (!auth.readyToGo())
                    throw (new Exception("No API Data found. Set it before using authenticateMe()"));

                rest.PriceListLineRest cr = new PriceListLineRest();
                return cr.add(pricelistline, auth.getAuthtoken().getTokenApi(), auth.getAPIData());
            }
            catch (Exception e) { throw e; }
        }
        public GenericResponse updatePriceListLine(PriceListLine pricelistline)
        {
            try
            {
                if (!auth.readyToGo())
                    throw (new Exception("No API Data found. Set it before using authenticateMe()"));

                rest.PriceListLineRest cr = new PriceListLineRest();
                return cr.update(pricelistline, auth.getAuthtoken().getTokenApi(), auth.getAPIData());
            }
            catch (Exception e) { throw e; }
        }
        public GenericResponse removePriceListLine(string unique_code)
        {
            try
            {
                if (!auth.readyToGo())
                    throw (new Exception("No API Data found. Set it before using authenticateMe()"));

                rest.PriceListLineRest cr = new PriceListLineRest();
                return cr.remove(unique_code, auth.getAuthtoken().getTokenApi(), auth.getAPIData());
            }
            catch (Exception e) { throw e; }
        }
        public GenericResponse uploadPriceListLines(List<PriceListLine> priceListLineList)
        {
            try
            {
                if (!auth.readyToGo())
                    throw (new Exception("No API Data found. Set it before using authenticateMe()"));

                rest.PriceListLineRest cr = new PriceListLineRest();
                return cr.bulkInsert(priceListLineList, auth.getAuthtoken().getTokenApi(), auth.getAPIData());
            }
            catch (Exception e) { throw e; }

        }
        public List<PriceListLine> getPriceListLines(List<string> queryParam, int skip, int take)
        {
            try
            {
                if (!auth.readyToGo())
                    throw (new Exception("No API Data found. Set it before using authenticateMe()"));

                string query = "";
                if (queryParam != null)
                    foreach (string q in queryParam)
                        query += "&" + q;

                rest.PriceListLineRest cr = new PriceListLineRest();
                return cr.get(query, auth.getAuthtoken().getTokenApi(), auth.getAPIData(), skip, take);
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Stock is only written in bulk; this class offers no single-record add, update or remove
        /// for stock.
        /// </summary>
        public GenericResponse uploadStock(List<Stock> stocks)
        {
            try
            {
                if (!auth.readyToGo())
                    throw (new Exception("No API Data found. Set it before using authenticateMe()"));

                // StockRest.bulkInsert wraps the list in a StockList and posts it to stock/bulk in
                // one request.
                rest.StockRest cr = new StockRest();
                return cr.bulkInsert(stocks, auth.getAuthtoken().getTokenApi(), auth.getAPIData());
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Returns the deserialized list on HTTP 200. StockRest.get throws on any other status, and
        /// that exception reaches the caller through this method.
        /// </summary>
        public List<Stock> getStock(List<string> queryParam, int skip, int take)
        {
            try
            {
                if (!auth.readyToGo())
                    throw (new Exception("No API Data found. Set it before using authenticateMe()"));

                // The fragments become the suffix StockRest.get appends after skip and limit. For
                // example, skip 0, take 50 and ["a=1"] give stock?skip=0&limit=50&a=1.
                string query = "";
                if (queryParam != null)
                    foreach (string q in queryParam)
                        query += "&" + q;

                rest.StockRest cr = new StockRest();
                return cr.get(query, auth.getAuthtoken().getTokenApi(), auth.getAPIData(), skip, take);
            }
            catch (Exception e) { throw e; }
        }
    }
}
