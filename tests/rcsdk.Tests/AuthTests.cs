using net.ralmero.rcsdk.rest;
using System;
using Xunit;

namespace net.ralmero.rcsdk.tests
{
    [Collection("stand-in")]
    public class AuthTests
    {
        private readonly StandIn standIn;

        public AuthTests(StandIn standIn)
        {
            this.standIn = standIn;
        }

        [Fact]
        public void AuthenticateMeReturnsTrueAndLaterCallsAreAccepted()
        {
            RepCampAPI api = new RepCampAPI(standIn.Account());
            Assert.True(api.authenticateMe());
            Assert.NotNull(api.getCategories(null, 0, 1));
        }

        [Fact]
        public void WrongPasswordThrows()
        {
            RepCampAPI api = new RepCampAPI(standIn.Account(password: "wrong"));
            // A bad password throws, whereas an unknown api key in the next test only gives false,
            // so callers must handle both outcomes.
            Assert.StartsWith("Authentication error", Assert.Throws<Exception>(() => api.authenticateMe()).Message);
        }

        [Fact]
        public void UnknownApiKeyReturnsFalse()
        {
            Assert.False(new RepCampAPI(standIn.Account(apikey: "unknown")).authenticateMe());
        }

        [Fact]
        public void NoApiDataThrows()
        {
            RepCampAPI api = new RepCampAPI(null);
            Assert.Equal("No API Data found. Set it before using authenticateMe()", Assert.Throws<Exception>(() => api.authenticateMe()).Message);
        }
    }
}
