using System.Net.Http;
using PostitCommon;

namespace NorvotorCore
{
    /// <summary>
    /// Credentials and output places for a run, as 004_AttendanceTest keeps them, signing in with
    /// the HttpClient that the caller hands in.
    /// </summary>
    public class CallInfo
    {
        public AuthRequest arq = new AuthRequest();
        public BearerToken bearerToken = null;

        /// <summary>
        /// Static, so setting credentials changes the output folder for the whole run.
        /// </summary>
        public static string Folder = @"c:\temp\SIMSTestv3";
        public static string LogFile = @"c:\temp\SIMS8Test.log";

        public void SetCredentialsPostV2Upgrade(HttpClient httpClient)
        {
            Folder = @"c:\temp\SIMSTestPost";

            arq = new AuthRequest();
            bearerToken = null;
            arq.Scopes = "partnerserverapplication partner";
            arq.STS = "https://sts.sims.co.uk/connect/token";

            arq.Client_ID = "YOUR_CLIENT_ID";
            arq.Organisation_ID = "YOUR_ORGANISATION_ID";
            arq.Secret = "YOUR_CLIENT_SECRET";
            arq.OCP_APIM_Key = "YOUR_APIM_SUBSCRIPTION_KEY";

            bearerToken = new BearerToken(arq, httpClient);
        }
    }
}
