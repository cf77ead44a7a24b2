#if ANDROID
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.LocalBroadcastManager.Content;
using ZENMETO.Platforms.Android;
#endif

namespace ZENMETO
{
    public class AppConstants
    {
        public static string INTEGRATED_BRADENO_URL = "";
        public static string API_URL = "";
        public static string B2C_CLIENT_ID = "";
        public static string B2C_CLIENT_SECRET = "";
        public static string B2C_TOKEN_URL = "";
        public static string VIRTUAL_CARE_INITIAL = "";
        public static string VIRTUAL_CARE = "";
        public static string ALL_VISITS = "";
        public static string VIRTUAL_CARE_REDIRECT_URI = "";
        public static string ALL_VISITS_REDIRECT_URI = "";
        public static int INACTIVITY_TIME = 0;

        public static readonly string ERROR_TITLE = "Error";
        public static readonly string ERROR_MESSAGE = "We were unable to process your request. Please try again.";
        public static readonly string ELIGIBILITY_FAILED_TITLE = "Eligibility Failed";
        public static readonly string ELIGIBILITY_FAILED_MESSAGE = "We were unable to verify your account eligibility at this time. Please contact us for immediate assistance at 1-800-555-0100";


        public static void ConfigEnv(AppEnv env)
        {
            switch (env)
            {
                case AppEnv.QA:

                    INTEGRATED_BRADENO_URL = "https://portal.qa.example/";
                    API_URL = "https://api-qa.example/v1/patient/";

                    B2C_CLIENT_ID = "<QA_CLIENT_ID>";
                    B2C_TOKEN_URL = "https://auth-qa.example/oauth2/token";

                    VIRTUAL_CARE = "https://auth-qa.example/oauth2/authorize?identity_provider=bradadex-provider-qa&redirect_uri=https://portal.qa.example/&response_type=CODE&client_id=<QA_CLIENT_ID>&scope=aws.cognito.signin.user.admin+email+openid+phone+profile";
                    ALL_VISITS = "https://auth-qa.example/oauth2/authorize?identity_provider=bradadex-provider-qa&redirect_uri=https://portal.qa.example/consultation-summaries-list&response_type=CODE&client_id=<QA_CLIENT_ID>&scope=aws.cognito.signin.user.admin+email+openid+phone+profile";
                    VIRTUAL_CARE_REDIRECT_URI = "https://portal.qa.example/";
                    ALL_VISITS_REDIRECT_URI = "https://portal.qa.example/consultation-summaries-list";

                    break;

                case AppEnv.STAGING:

                    INTEGRATED_BRADENO_URL = "https://portal.staging.example/";
                    API_URL = "https://api-staging.example/v1/patient/";

                    B2C_CLIENT_ID = "<STAGING_CLIENT_ID>";
                    B2C_TOKEN_URL = "https://auth-staging.example/oauth2/token";


                    VIRTUAL_CARE = "https://auth-staging.example/oauth2/authorize?identity_provider=bradadex-provider-staging&redirect_uri=https://portal.staging.example/&response_type=CODE&client_id=<STAGING_CLIENT_ID>&scope=aws.cognito.signin.user.admin+email+openid+phone+profile";
                    ALL_VISITS = "https://auth-staging.example/oauth2/authorize?identity_provider=bradadex-provider-staging&redirect_uri=https://portal.staging.example/consultation-summaries-list&response_type=CODE&client_id=<STAGING_CLIENT_ID>&scope=aws.cognito.signin.user.admin+email+openid+phone+profile";
                    VIRTUAL_CARE_REDIRECT_URI = "https://portal.staging.example/";
                    ALL_VISITS_REDIRECT_URI = "https://portal.staging.example/consultation-summaries-list";

                    break;

                case AppEnv.PROD:
                    INTEGRATED_BRADENO_URL = "https://portal.example/";
                    API_URL = "https://api.example/v1/patient/";

                    B2C_CLIENT_ID = "<PROD_CLIENT_ID>";
                    B2C_TOKEN_URL = "https://auth.example/oauth2/token";

                    VIRTUAL_CARE = "https://auth.example/oauth2/authorize?identity_provider=bradadex-provider-prod&redirect_uri=https://portal.example/&response_type=CODE&client_id=<PROD_CLIENT_ID>&scope=aws.cognito.signin.user.admin+email+openid+phone+profile";
                    ALL_VISITS = "https://auth.example/oauth2/authorize?identity_provider=bradadex-provider-prod&redirect_uri=https://portal.example/consultation-summaries-list&response_type=CODE&client_id=<PROD_CLIENT_ID>&scope=aws.cognito.signin.user.admin+email+openid+phone+profile";
                    VIRTUAL_CARE_REDIRECT_URI = "https://portal.example/";
                    ALL_VISITS_REDIRECT_URI = "https://portal.example/consultation-summaries-list";
                    break;

                default:
                    break;
            }
        }
    }

#if ANDROID
    public class SYTANIX : BroadcastReceiver
    {
        public delegate void ResponseHandler(ResponseType responseType, ErrorType errorType, string message);

        private ResponseHandler _ResponseHandler;

        public override void OnReceive(Context? context, Intent? intent)
        {
            string status = intent.GetStringExtra("status") ?? "";
            string type = intent.GetStringExtra("type") ?? "";
            string message = intent.GetStringExtra("message") ?? "";
            ErrorType errorType = ErrorType.NULL;

            if (type == "user")
            {
                errorType = ErrorType.USER_EXCEPTION;
            }
            else if (type == "sytanix")
            {
                errorType = ErrorType.SYTANIX_EXCEPTION;
            }
            else if (type == "inactivity_timeout")
            {
                errorType = ErrorType.INACTIVITY_TIME_OUT;
            }
            else if (type == "close_button")
            {
                errorType = ErrorType.CLOSE_BUTTON;
            }
            _ResponseHandler(status == "success" ? ResponseType.SUCCESS : ResponseType.ERROR, errorType, message);
        }

        public SYTANIX(AppEnv Env, int InactivityTimeLimit)
        {
            AppConstants.ConfigEnv(Env);
            AppConstants.INACTIVITY_TIME = InactivityTimeLimit;
            Init();
        }

        public void Init()
        {
            LocalBroadcastManager.GetInstance(Application.Context).RegisterReceiver(this, new IntentFilter(Application.Context.PackageName));
        }

        public void VirtualCare(string MpiId, string Phone, string Email, ResponseHandler ResponseHandler)
        {
            _ResponseHandler = ResponseHandler;
            var context = Application.Context;
            var intent = new Intent(context, typeof(WebViewActivity));
            intent.PutExtra("webViewSource", AppConstants.VIRTUAL_CARE);
            intent.PutExtra("redirectUrl", AppConstants.VIRTUAL_CARE_REDIRECT_URI);
            intent.PutExtra("mpiId", MpiId);
            intent.PutExtra("phone", Phone);
            intent.PutExtra("email", Email);
            intent.SetFlags(ActivityFlags.NewTask);
            context.StartActivity(intent);
        }

        public void AllVisits(string MpiId, ResponseHandler ResponseHandler)
        {
            _ResponseHandler = ResponseHandler;
            var context = Application.Context;
            var intent = new Intent(context, typeof(WebViewActivity));
            intent.PutExtra("webViewSource", AppConstants.ALL_VISITS);
            intent.PutExtra("redirectUrl", AppConstants.ALL_VISITS_REDIRECT_URI);
            intent.PutExtra("mpiId", MpiId);
            intent.PutExtra("phone", "");
            intent.SetFlags(ActivityFlags.NewTask);
            context.StartActivity(intent);
        }
    }
#endif
}
