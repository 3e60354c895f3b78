namespace PostitCommon
{
    /// <summary>
    /// What a sign-in needs: the token service address (STS), the client's credentials and
    /// scopes, and the subscription keys that the API gateway asks for on each call.
    /// </summary>
    public class AuthRequest
    {
        public string Scopes;
        public string STS;
        public string Client_ID;
        public string Organisation_ID;
        public string Secret;
        public string OCP_APIM_Key;
        public string OCP_APIM_KeyV2;
    }
}
