/*
 * Drives the library end to end from the command line, as a caller would. It builds the connection
 * data from the arguments and authenticates. It then adds a category and a manufacturer, uploads
 * two products that refer to them by code, and prints what the listing calls return. Last, it
 * raises the first order's status by one and reads that order back to show the change.
 */
using net.ralmero.rcsdk.model;
using net.ralmero.rcsdk.rest;
using System;
using System.Collections.Generic;

namespace net.ralmero.rcsdk.example
{
    /// <summary>
    /// Does what a caller of the library does: authenticates, uploads a few records, lists them back,
    /// reads the orders and updates the first order's status.
    /// Arguments: url username password apikey secretKey [apiVersion].
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            // The first five arguments are required, since reading a missing one throws; the sixth
            // is optional and defaults to v1.
            RepCampAPI api = new RepCampAPI(new APIData(args[0], args[1], args[2], args[3], args[4], args.Length > 5 ? args[5] : "v1"));
            // A false result, as for an unknown api key, ends the run before any record is sent.
            if (!api.authenticateMe())
            {
                Console.WriteLine("No authtoken for this api-key");
                return;
            }

            Console.WriteLine(api.addCategory(new Category("FOOD", "Food")));
            Manufacturer manufacturer = new Manufacturer();
            manufacturer.code = "M01";
            manufacturer.name = "Mills & Co";
            Console.WriteLine(api.addManufacturer(manufacturer));

            List<Product> products = new List<Product>();
            foreach (string code in new[] { "P001", "P002" })
            {
                Product product = new Product();
                product.code = code;
                product.name = "Product " + code;
                product.price = 10;
                // The products point to the manufacturer and category added above through their
                // codes M01 and FOOD, not through objects.
                product.manufacturer = "M01";
                product.categories = new List<string> { "FOOD" };
                products.Add(product);
            }
            Console.WriteLine(api.uploadProducts(products));

            // The arguments are filters, skip and limit: null filters with skip 0 and limit 10
            // give the first ten records of each kind.
            foreach (Category category in api.getCategories(null, 0, 10))
                Console.WriteLine(category);
            foreach (Manufacturer m in api.getManufacturers(null, 0, 10))
                Console.WriteLine(m);
            // A filter is written as field=value; the trailing * asks for every code that starts
            // with P.
            foreach (Product product in api.getProducts(new List<string> { "code=P*" }, 0, 10))
                Console.WriteLine(product);

            List<Order> orders = api.getOrders(null, 0, 10);
            foreach (Order order in orders)
                Console.WriteLine(order.unique_code + " " + order.customer_name + " total=" + order.total + " status=" + order.status);
            // Without any order there is nothing to update, and orders[0] below would throw.
            if (orders.Count == 0)
                return;

            OrderStatus status = new OrderStatus();
            status.id = orders[0].unique_code;
            // The status is sent as text, so an order whose status is 1 is sent "2".
            status.status = (orders[0].status + 1).ToString();
            Console.WriteLine(api.updateOrdersStatus(new List<OrderStatus> { status }));
            // Filtering on unique_code reads back only the changed order; the [0] expects it to be
            // found.
            Order updated = api.getOrders(new List<string> { "unique_code=" + status.id }, 0, 1)[0];
            Console.WriteLine(updated.unique_code + " status=" + updated.status);
        }
    }
}
