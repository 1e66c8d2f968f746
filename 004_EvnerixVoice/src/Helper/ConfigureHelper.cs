/*
 * Reads a named environment variable, preferring the user-scope value over the process value, and
 * deserializes it as JSON into T; a missing, empty or unparseable value returns default(T).
 */
using Newtonsoft.Json;
using System;

namespace Evnerix.Voice.Helper
{
    public class ConfigureHelper
    {
        public static T GetAppSetting<T>(string name)
        {
            var value = Environment.GetEnvironmentVariable(name, EnvironmentVariableTarget.User) ?? Environment.GetEnvironmentVariable(name);
            if (!string.IsNullOrEmpty(value))
            {
                try
                {
                    // Any parse exception is swallowed by the catch below, so callers cannot tell
                    // a bad value from a missing one.
                    return JsonConvert.DeserializeObject<T>(value);
                }
                catch
                {
                    return default;
                }
            }
            else
            {
                return default;
            }
        }
    }
}
