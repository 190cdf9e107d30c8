using net.ralmero.rcsdk.model;
using net.ralmero.rcsdk.rest;
using System.Collections.Generic;
using Xunit;

namespace net.ralmero.rcsdk.tests
{
    [Collection("stand-in")]
    public class OrderTests
    {
        private readonly RepCampAPI api;

        public OrderTests(StandIn standIn)
        {
            api = standIn.Connect();
        }

        [Fact]
        public void GetOrdersFillsTheNestedParts()
        {
            Order order = Assert.Single(api.getOrders(new List<string> { "unique_code=T-1" }, 0, 10));
            Assert.Equal("First Shop", order.customer_info.fiscal_name);
            Assert.Equal("Anna", order.rep_info.firstname);
            Assert.Equal(2, Assert.Single(order.lines).units);
            Assert.Equal(12.10m, order.totals[1].value);
        }

        [Fact]
        public void UpdateOrdersStatusChangesTheNamedOrdersAndReportsUnknownIds()
        {
            GenericResponse response = api.updateOrdersStatus(new List<OrderStatus> {
                new OrderStatus { id = "T-2", status = "4" }, new OrderStatus { id = "NO-SUCH", status = "4" } });

            // The unknown id fails and is listed by its id, not by its index as in catalogue
            // uploads; the status sent as the text "4" reads back as the number 4.
            Assert.Equal((1, 1), (response.bulkResponse.updates, response.bulkResponse.errors));
            Assert.Equal(new List<string> { "NO-SUCH" }, response.bulkResponse.items_error);
            Assert.Equal(4, Assert.Single(api.getOrders(new List<string> { "unique_code=T-2" }, 0, 10)).status);
        }
    }
}
