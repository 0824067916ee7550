/*
 * Checks that ProxyServer parses "[TYPE]host:port" strings, with an optional ":user:pass", and
 * writes them back in four forms. Also checks the IPEncryptor round trip with its default key and
 * with a given key, and the TryWithTimeoutAfter extension on Task.
 */
using System;
using System.Threading.Tasks;
using Xunit;

namespace IPChecker.Tests
{
    public class ProxyAndCryptoTests
    {
        [Fact]
        public void ParseTypedProxyWithAuthAndWriteItsFourForms()
        {
            var p = ProxyServer.Parse("[SOCKS5]proxy.test:1080:user:pass");
            Assert.Equal(ProxyType.SOCKS5, p.Type);
            Assert.Equal("proxy.test", p.Server);
            Assert.Equal(1080, p.Port);
            Assert.Equal("user", p.Username);
            Assert.Equal("pass", p.Password);
            // Long forms add ":user:pass", short forms stop at the port, and NoType forms drop the
            // bracketed type.
            Assert.Equal("[SOCKS5]proxy.test:1080:user:pass", p.ToLongString());
            Assert.Equal("[SOCKS5]proxy.test:1080", p.ToShortString());
            Assert.Equal("proxy.test:1080:user:pass", p.ToNoTypeLongString());
            Assert.Equal("proxy.test:1080", p.ToNoTypeShortString());
        }

        [Fact]
        public void ParseUntypedProxyIsHttpWithoutAuth()
        {
            // With no bracketed type the proxy is HTTP, and with no credentials Username is null.
            var p = ProxyServer.Parse("proxy.test:8080");
            Assert.Equal(ProxyType.HTTP, p.Type);
            Assert.Equal(8080, p.Port);
            Assert.Null(p.Username);
            Assert.Equal("[HTTP]proxy.test:8080", p.ToLongString());
        }

        [Theory]
        [InlineData(null)]
        [InlineData("proxy.test")]
        [InlineData("proxy.test:port")]
        [InlineData("proxy.test:8080:user")]
        [InlineData("proxy.test:0")]
        [InlineData("[SOCKS4]:1080")]
        public void ParseRejectsBadInput(string proxy)
        {
            // Each case must return null rather than throw: no input, no port, a non-numeric port,
            // a user without a password, port 0, and an empty host.
            Assert.Null(ProxyServer.Parse(proxy));
        }

        [Theory]
        [InlineData("[SOCKS5]h:1:u:p", true)]
        [InlineData("[HTTP]h:1:u:p", false)]
        [InlineData("[SOCKS5]h:1", false)]
        public void IsS5WithAuthNeedsNonHttpAndUser(string proxy, bool expected)
        {
            // True only for the SOCKS5 proxy that has credentials.
            Assert.Equal(expected, ProxyServer.Parse(proxy).IsS5WithAuth);
        }

        [Fact]
        public void EncryptorRoundTripsWithDefaultAndGivenKey()
        {
            const string ip = "10.1.2.3:8080";
            string byDefault = IPEncryptor.IP(ip), byKey = IPEncryptor.IP(ip, "k3y-0ther");
            Assert.NotEqual(ip, byDefault);
            Assert.NotEqual(byDefault, byKey);
            Assert.Equal(ip, IPEncryptor._IP(byDefault));
            Assert.Equal(ip, IPEncryptor._IP(byKey, "k3y-0ther"));
            // Decoding with the default key a value that was encoded with another key does not
            // give the address back.
            Assert.NotEqual(ip, IPEncryptor._IP(byKey));
        }

        [Fact]
        public async Task TryWithTimeoutAfterPassesResultOrTimesOut()
        {
            int got = 0;
            // A finished task passes its result to the callback and yields true.
            Assert.True(await Task.FromResult(7).TryWithTimeoutAfter(TimeSpan.FromSeconds(5), r => got = r));
            Assert.Equal(7, got);
            var never = new TaskCompletionSource<int>().Task;
            // A task that never completes yields false after the timeout and never calls the
            // callback, so got stays 7.
            Assert.False(await never.TryWithTimeoutAfter(TimeSpan.FromMilliseconds(50), r => got = -1));
            Assert.Equal(7, got);
        }
    }
}
