/*
 * Pins Hash.hmacDigest and Hash.sha1 to known test vectors, checking the lowercase hex output and
 * the argument order of message, then key.
 */
using net.ralmero.rcsdk.utils;
using Xunit;

namespace net.ralmero.rcsdk.tests
{
    public class HashTests
    {
        [Fact]
        public void HmacDigestMatchesRfc2202()
        {
            Assert.Equal("effcdf6ae5eb2fa2d27416d5f184df9c259a7c79", Hash.hmacDigest("what do ya want for nothing?", "Jefe"));
        }

        [Fact]
        public void Sha1MatchesFips180()
        {
            Assert.Equal("a9993e364706816aba3e25717850c26c9cd0d89d", Hash.sha1("abc"));
        }
    }
}
