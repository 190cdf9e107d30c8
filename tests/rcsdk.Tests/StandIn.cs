using Microsoft.AspNetCore.Builder;
using net.ralmero.rcsdk.model;
using net.ralmero.rcsdk.rest;
using net.ralmero.rcsdk.stubs;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace net.ralmero.rcsdk.tests
{
    /// <summary>
    /// The stand-in from stubs/, started once on a free loopback port with an account and an orders
    /// file of the tests' own. Auth is one shared instance, so every test that uses it is in this
    /// collection, and xunit runs them one at a time.
    /// </summary>
    public class StandIn : IAsyncLifetime
    {
        public const string Username = "tester", Password = "tester-password", ApiKey = "tester-api-key";

        private const string Orders = """
            [
              { "unique_code": "T-1", "code": "A-1", "customer_code": "C1", "status": 1, "total": 12.10,
                "customer_info": { "code": "C1", "fiscal_name": "First Shop" },
                "rep_info": { "code": "R1", "firstname": "Anna" },
                "lines": [ { "line": "1", "code": "P1", "units": 2, "unit_price": 5.00, "total": 12.10 } ],
                "totals": [ { "code": "subtotal", "value": 10.00 }, { "code": "total", "value": 12.10 } ] },
              { "unique_code": "T-2", "code": "A-2", "customer_code": "C2", "status": 1, "total": 3.00,
                "customer_info": { "code": "C2" }, "rep_info": { "code": "R2" }, "lines": [], "totals": [] }
            ]
            """;

        private WebApplication app;

        public string Url { get; private set; }

        public async Task InitializeAsync()
        {
            string orders = Path.GetTempFileName();
            File.WriteAllText(orders, Orders);
            app = StubServer.Build(new[] { "--urls", "http://127.0.0.1:0", "--orders", orders,
                "--account:username", Username, "--account:password", Password, "--account:apikey", ApiKey, "--account:secretKey", "tester-secret" });
            await app.StartAsync();
            Url = app.Urls.First();
        }

        public Task DisposeAsync() => app.StopAsync();

        public APIData Account(string password = Password, string apikey = ApiKey) =>
            new APIData(Url, Username, password, apikey, "tester-secret", "v1");

        public RepCampAPI Connect()
        {
            RepCampAPI api = new RepCampAPI(Account());
            Assert.True(api.authenticateMe());
            return api;
        }
    }

    [CollectionDefinition("stand-in")]
    public class StandInCollection : ICollectionFixture<StandIn>
    {
    }
}
