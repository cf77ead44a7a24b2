/*
 * Wraps the two HTTP calls of the sign-in flow: exchanging an authorization code for tokens at
 * B2C_TOKEN_URL, and fetching patient data from API_URL plus an id. Both methods report the
 * outcome through the Success and Error fields of the returned model instead of throwing, so
 * callers branch on Success. Each instance reuses one HttpClient and replaces its Authorization
 * header on every details call. The endpoints and client values come from AppConstants, so
 * ConfigEnv must have run first.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using ZENMETO.Models;

namespace ZENMETO.Services
{
    public class ApiService
    {
        private readonly HttpClient client;

        public ApiService()
        {
            // Responses larger than 256000 bytes make the request throw, which lands in the catch
            // blocks below.
            client = new HttpClient
            {
                MaxResponseContentBufferSize = 256000
            };
        }

        public async Task<CognitoTokenModel> GetCognitoToken(string code, string redirectUrl)
        {
            // Create a new CognitoTokenModel instance
            CognitoTokenModel apiResponse = new CognitoTokenModel();
            try
            {
                // Make the POST request
                var formContent = new FormUrlEncodedContent(new[]
                {
                    new KeyValuePair<string, string>("grant_type", "authorization_code"),
                    new KeyValuePair<string, string>("code", code),
                    new KeyValuePair<string, string>("redirect_uri", redirectUrl),
                    new KeyValuePair<string, string>("client_id", AppConstants.B2C_CLIENT_ID),
                    new KeyValuePair<string, string>("client_secret", AppConstants.B2C_CLIENT_SECRET),
                    new KeyValuePair<string, string>("scope","read"),
                });


                // Sends a form-encoded authorization_code grant; the redirect URI must be the one
                // used in the authorize request that produced the code.
                HttpResponseMessage response = await client.PostAsync(AppConstants.B2C_TOKEN_URL, formContent);

                // Only status 200 counts as a response. Any other status puts the raw response
                // body into Error, which HybridWebViewClient searches for invalid_client.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    string responseBody = await response.Content.ReadAsStringAsync();
                    string responseStr = await response.Content.ReadAsStringAsync();
                    apiResponse = JsonConvert.DeserializeObject<CognitoTokenModel>(responseStr);
                    // Success requires an IdToken that differs from the empty string; otherwise a
                    // fixed error message is returned.
                    if (apiResponse.IdToken != "")
                    {
                        apiResponse.Success = true;
                        return apiResponse;
                    }

                    apiResponse.Success = false;
                    apiResponse.Error = "Failed to get cognito token";
                    return apiResponse;
                }
                else
                {
                    string error = await response.Content.ReadAsStringAsync();
                    Console.WriteLine("GetCognitoToken error");
                    Console.WriteLine(error);
                    apiResponse.Success = false;
                    apiResponse.Error = error;
                    return apiResponse;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                apiResponse.Success = false;
                apiResponse.Error = "Failed to get cognito token";
                return apiResponse;
            }
        }

        public async Task<UserModel> GetUserDetails(string idToken, string mpi)
        {
            ApiResponseModel apiResponse = new ApiResponseModel();
            // Create a new UserModel instance
            UserModel user = new UserModel();
            try
            {
                // Remove before Add prevents a second Authorization value from piling up on the
                // shared client. The token is sent as the whole header value, with no scheme
                // prefix.
                client.DefaultRequestHeaders.Remove("Authorization");
                client.DefaultRequestHeaders.Add("Authorization", idToken);
                HttpResponseMessage response = await client.GetAsync(AppConstants.API_URL + mpi);

                if (response.StatusCode == HttpStatusCode.OK)
                {
                    string responseBody = await response.Content.ReadAsStringAsync();
                    apiResponse = JsonConvert.DeserializeObject<ApiResponseModel>(await response.Content.ReadAsStringAsync());
                    // Success also requires Data to hold both patient_id and jwt_token; if either
                    // key is missing, the lookup throws and the catch returns the exception text
                    // as Error.
                    if (apiResponse.Message == "Success")
                    {
                        user.PatientId = apiResponse.Data["patient_id"];
                        user.SytanixJwtToken = apiResponse.Data["jwt_token"];
                        user.Success = true;
                        return user;
                    }
                    user.Success = false;
                    user.Error = "Failed to get user details";
                    return user;

                }
                else
                {
                    // A non-200 body is only logged; callers always see the same fixed Error text.
                    string error = await response.Content.ReadAsStringAsync();
                    Console.WriteLine("GetUserDetails error");
                    Console.WriteLine(error);
                    user.Success = false;
                    user.Error = "Failed to get user details";
                    return user;

                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("GetUserDetails error");
                Console.WriteLine(ex.ToString());
                user.Error = ex.ToString();
                user.Success = false;
                return user;
            }
        }
    }
}
