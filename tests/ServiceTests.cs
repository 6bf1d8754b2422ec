using System.Net;
using Xunit;

namespace CalviLor.Tests
{
    [Collection("Web")]
    public class ServiceTests
    {
        [Fact]
        public void VersionAnswersTheServiceAndClientVersions()
        {
            var response = WebApplication.Get("/VersionService.svc/version");

            Assert.Equal(HttpStatusCode.OK, response.Item1);
            Assert.Contains("{\"Key\":\"client\",\"Value\":\"1.0.0\"}", response.Item2);
        }
    }
}
