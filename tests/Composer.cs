/*
 * Reflection helpers that call a method, or read or write a field, by name on the object's runtime
 * type, whether public or not and instance or static.
 */
using System.Reflection;

namespace Tests
{
    /// <summary>
    /// Reaches the composer's own handlers and fields, as its controls' events do.
    /// </summary>
    static class Composer
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static object Call(object target, string method, params object[] args)
        {
            // A name that matches nothing gives null here, and the Invoke that follows throws.
            return target.GetType().GetMethod(method, Any).Invoke(target, args);
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, Any).GetValue(target);
        }

        public static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field, Any).SetValue(target, value);
        }
    }
}
