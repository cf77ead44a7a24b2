/*
 * Shared enums for the app environment, the response outcome and the category of an error.
 */
namespace ZENMETO;
using ZENMETO.Models;

public enum AppEnv
{
    QA,
    STAGING,
    PROD
}

public enum ResponseType
{
    ERROR,
    SUCCESS
}

public enum ErrorType
{
    SYTANIX_EXCEPTION,
    USER_EXCEPTION,
    INACTIVITY_TIME_OUT,
    CLOSE_BUTTON,
    NULL
}
