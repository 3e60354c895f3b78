/*
 * Checks ErrorCheck.test. A body holding a value list passes. An empty body, HTML text, an OData
 * error object and a gateway statusCode object each fail and leave an "Error:" line in a temporary
 * log file.
 */
using System.IO;
using PostitCommon;
using Xunit;

namespace Tests
{
    public class ErrorCheckTests
    {
        [Fact]
        public void DataPasses()
        {
            Assert.True(ErrorCheck.test("{\"value\":[{\"ExternalID\":\"6f1c2a10-0000-4000-8000-000000000001\"}]}"));
        }

        [Theory]
        [InlineData("")]
        [InlineData("<html>Bad gateway</html>")]
        [InlineData("{\"error\":{\"code\":\"BadRequest\",\"message\":\"No such learner\"}}")]
        [InlineData("{\"statusCode\":401,\"message\":\"Access denied\"}")]
        public void EmptyOrErrorBodyFailsAndIsLogged(string response)
        {
            string logFile = Path.GetTempFileName();
            Log.LogFile = logFile;
            try
            {
                Assert.False(ErrorCheck.test(response));
                Assert.Contains("Error:", File.ReadAllText(logFile));
            }
            finally
            {
                // Log.LogFile is static, so it is cleared here; otherwise later log writes from
                // other tests would go on appending to this path.
                Log.LogFile = null;
                File.Delete(logFile);
            }
        }
    }
}
