// Stand-in for the outside sign-in client (the sign-in service is not rebuilt): login signs in the
// JSON store's DX user (see Store.cs) and answers that user's access token; with no DX user in the
// store it answers an error. No server is called.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IronBox.Auth0.Clients;
using IronBox.Core.Transport;

namespace Auth0.OidcClient
{
    public class Auth0ClientOptions
    {
        public string Domain { get; set; }
        public string ClientId { get; set; }
    }

    public class LoginResult
    {
        public string Error { get; set; }
        public string AccessToken { get; set; }
        public string IdentityToken { get; set; }

        public bool IsError
        {
            get { return Error != null; }
        }
    }

    public class Auth0Client
    {
        public Auth0Client(Auth0ClientOptions options)
        {
        }

        public Task<LoginResult> LoginAsync(object extraParameters = null)
        {
            return StubStore.Answer(() =>
            {
                SignInUser user = StubStore.Load().dxUsers.FirstOrDefault();
                return user == null
                    ? new LoginResult { Error = "No DX user to sign in" }
                    : new LoginResult { AccessToken = user.accessToken, IdentityToken = user.email };
            });
        }

        public Task LogoutAsync()
        {
            return Task.CompletedTask;
        }
    }
}

namespace IronBox.Auth0.Clients
{
    public class SignInUser
    {
        public string email { get; set; }
        public string accessToken { get; set; }
        public List<string> organizations { get; set; } = new List<string>();
    }
}

namespace IronBox.Auth0.Clients.Models
{
    public class Auth0PKCEAccessTokenData
    {
        public string access_token { get; set; }
        public string id_token { get; set; }
    }
}
