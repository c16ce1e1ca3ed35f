namespace Elteza.PE.Checkbot.Plugin.Elteza.AuthenticateNSW.Models
{
    /// <summary>The partner portal's sign-in: the token and the user the API requests carry.</summary>
    public class LoginResponse
    {
        public string accessToken { get; set; }
        public string userId { get; set; }
        public string userName { get; set; }
        public string license { get; set; }

        public override string ToString()
        {
            return "userId: " + userId + ", userName: " + userName;
        }
    }
}
