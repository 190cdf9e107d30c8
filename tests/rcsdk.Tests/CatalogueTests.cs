using net.ralmero.rcsdk.model;
using net.ralmero.rcsdk.rest;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace net.ralmero.rcsdk.tests
{
    [Collection("stand-in")]
    public class CatalogueTests
    {
        private readonly RepCampAPI api;

        public CatalogueTests(StandIn standIn)
        {
            api = standIn.Connect();
        }

        /// <summary>
        /// Add, read back by key, update, upload (one insert, one update, one item without a key),
        /// remove: the facade's five calls for one kind of record.
        /// </summary>
        private static void RoundTrip<T>(string keyField, Func<string, string, T> make, Func<T, string> textOf,
            Func<T, GenericResponse> add, Func<T, GenericResponse> update, Func<string, GenericResponse> remove,
            Func<List<T>, GenericResponse> upload, Func<List<string>, int, int, List<T>> get)
        {
            // The key is built from the type name, such as Category-1 for Category; getKey filters
            // on keyField=key, so each read should match exactly one record.
            string key = typeof(T).Name + "-1";
            Func<List<T>> getKey = () => get(new List<string> { keyField + "=" + key }, 0, 10);

            // A successful add answers 201, while an update answers 200.
            Assert.Equal(201, add(make(key, "first")).status);
            Assert.Equal("first", textOf(Assert.Single(getKey())));

            Assert.Equal(200, update(make(key, "changed")).status);
            Assert.Equal("changed", textOf(Assert.Single(getKey())));

            // The upload mixes three items: an insert (the -2 key), an update of key, and an item
            // with a null key that fails at index 2. That gives total 3, inserts 1, errors 1, and
            // updates 3 - 1 - 1 = 1, with items_error listing the index "2".
            BulkResponse bulk = upload(new List<T> { make(typeof(T).Name + "-2", "new"), make(key, "uploaded"), make(null, "no key") }).bulkResponse;
            Assert.Equal((3, 1, 1, 1), (bulk.total, bulk.inserts, bulk.updates, bulk.errors));
            Assert.Equal(new List<string> { "2" }, bulk.items_error);
            // This pins the text form of the bulk result, which the null case further down
            // compares with.
            Assert.EndsWith("items_error=[2]}", bulk.ToString());
            Assert.Equal("uploaded", textOf(Assert.Single(getKey())));

            // After the remove, the same filter returns an empty list rather than throwing.
            Assert.Equal(200, remove(key).status);
            Assert.Empty(getKey());
        }

        [Fact]
        public void Customers()
        {
            RoundTrip("code", (code, text) => new Customer { code = code, fiscal_name = text }, c => c.fiscal_name,
                api.addCustomer, api.updateCustomer, api.removeCustomer, api.uploadCustomers, api.getCustomers);
        }

        [Fact]
        public void Categories()
        {
            RoundTrip("code", (code, text) => new Category(code, text), c => c.name,
                api.addCategory, api.updateCategory, api.removeCategory, api.uploadCategories, api.getCategories);
        }

        [Fact]
        public void Manufacturers()
        {
            RoundTrip("code", (code, text) => new Manufacturer { code = code, name = text }, m => m.name,
                api.addManufacturer, api.updateManufacturer, api.removeManufacturer, api.uploadManufacturers, api.getManufacturers);
        }

        [Fact]
        public void Products()
        {
            RoundTrip("code", (code, text) => new Product { code = code, name = text }, p => p.name,
                api.addProduct, api.updateProduct, api.removeProduct, api.uploadProducts, api.getProducts);
        }

        [Fact]
        public void PriceLists()
        {
            // Price lists and their lines are keyed by unique_code rather than code, so RoundTrip
            // is given that field for the filter.
            RoundTrip("unique_code", (code, text) => new PriceList { unique_code = code, description = text }, p => p.description,
                api.addPriceList, api.updatePriceList, api.removePriceList, api.uploadPriceLists, api.getPriceLists);
        }

        [Fact]
        public void PriceListLines()
        {
            // For price list lines, the code field carries the compared text, while unique_code
            // serves as the key.
            RoundTrip("unique_code", (code, text) => new PriceListLine { unique_code = code, code = text }, p => p.code,
                api.addPriceListLine, api.updatePriceListLine, api.removePriceListLine, api.uploadPriceListLines, api.getPriceListLines);
        }

        [Fact]
        public void Stock()
        {
            // Stock goes only through bulk upload. The first upload of S-1 counts as an insert,
            // and the second with the same code counts as an update. The read-back shows the later
            // value 7 and a stock_updated_at that the server filled in.
            Assert.Equal(1, api.uploadStock(new List<Stock> { new Stock { code = "S-1", stock = 5 } }).bulkResponse.inserts);
            Assert.Equal(1, api.uploadStock(new List<Stock> { new Stock { code = "S-1", stock = 7 } }).bulkResponse.updates);

            Stock stock = Assert.Single(api.getStock(new List<string> { "code=S-1" }, 0, 10));
            Assert.Equal(7, stock.stock);
            Assert.False(string.IsNullOrEmpty(stock.stock_updated_at));
        }

        [Fact]
        public void BulkResponseWithoutFailingItemsPrints()
        {
            // With no failing items the list is null, and ToString prints it as null rather than
            // as an empty list.
            Assert.EndsWith("items_error=null}", new BulkResponse().ToString());
        }

        [Fact]
        public void AddingAnExistingKeyGives500WithTheError()
        {
            api.addCategory(new Category("DUP", "first"));
            // A second add of DUP is refused with status 500 and an error text in singleResponse,
            // not with an exception.
            GenericResponse response = api.addCategory(new Category("DUP", "again"));
            Assert.Equal(500, response.status);
            Assert.False(string.IsNullOrEmpty(response.singleResponse.error));
        }

        [Fact]
        public void RefusedGetThrowsWithTheCode()
        {
            // Changing the password through getAPIData affects this api's next request. Get
            // methods report the refused request as an exception whose message carries CODE: 401.
            api.getAPIData().password = "wrong";
            Assert.Contains("CODE: 401", Assert.Throws<Exception>(() => api.getProducts(null, 0, 10)).Message);
        }

        [Fact]
        public void UnreachableServerGivesStatusZeroAndTheTransportError()
        {
            // Binding to port 0 picks a free port. Stopping the listener right away leaves a port
            // where nothing listens, so connections to it are refused.
            TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            api.getAPIData().url = "http://127.0.0.1:" + ((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();

            // Every write call reports a transport failure as status 0 with a message instead of
            // throwing. The records can be empty or keyless, since none reaches a server.
            foreach (Func<GenericResponse> send in new Func<GenericResponse>[] {
                () => api.addCustomer(new Customer { code = "X" }), () => api.updateCategory(new Category("X", "x")),
                () => api.removeManufacturer("X"), () => api.uploadProducts(new List<Product>()),
                () => api.addPriceList(new PriceList()), () => api.updatePriceListLine(new PriceListLine()),
                () => api.uploadStock(new List<Stock>()), () => api.updateOrdersStatus(new List<OrderStatus>()) })
            {
                GenericResponse response = send();
                Assert.Equal(0, response.status);
                Assert.False(string.IsNullOrEmpty(response.message));
            }
            // Every get call throws instead, and its message must not end in SERVER: with nothing
            // after it, so some error text follows.
            foreach (Action get in new Action[] {
                () => api.getCustomers(null, 0, 1), () => api.getCategories(null, 0, 1), () => api.getManufacturers(null, 0, 1),
                () => api.getProducts(null, 0, 1), () => api.getPriceLists(null, 0, 1), () => api.getPriceListLines(null, 0, 1),
                () => api.getStock(null, 0, 1), () => api.getOrders(null, 0, 1) })
                Assert.DoesNotMatch("SERVER: $", Assert.Throws<Exception>(get).Message);
        }

        [Fact]
        public void SkipAndLimitReturnThatSlice()
        {
            api.uploadManufacturers(new List<Manufacturer> {
                new Manufacturer { code = "SL-1" }, new Manufacturer { code = "SL-2" }, new Manufacturer { code = "SL-3" } });
            // The three SL codes are inserted in this order, so with the filter code=SL-*, skip 1
            // and limit 1 leave only the second one.
            Assert.Equal("SL-2", Assert.Single(api.getManufacturers(new List<string> { "code=SL-*" }, 1, 1)).code);
        }
    }
}
