/*
 * Each method passes its arguments unchanged to the Utilities guard of the same name, so the
 * checks and the exceptions they throw are those of Bradadex.Common. In ParamRequireCondition, U
 * appears in no parameter, so C# cannot infer it and callers must write out both type arguments.
 */
using System;
using Bradadex.Common;

namespace Bradadex.Member.Mobile.Common.Extensions
{
    /// <summary>
    /// Extension forms of the Bradadex.Common.Utilities argument guards, so a value can check itself.
    /// </summary>
    public static class ParamRequireExtensions
    {
        public static void ParamRequireNotNull<T>(this T value, string parameterName, string message = null)
            => Utilities.ParamRequireNotNull(value, parameterName, message);

        public static void ParamRequireStringNotNullOrEmpty(this string value, string parameterName, string message = null)
            => Utilities.ParamRequireStringNotNullOrEmpty(value, parameterName, message);

        public static void ParamRequireCondition<T, U>(this T value, Predicate<T> predicate, string parameterName, string errorMessage = null) where U : Exception
            => Utilities.ParamRequireCondition<T, U>(value, predicate, parameterName, errorMessage);
    }
}
