// Stand-in for xLua's MonoPInvokeCallbackAttribute: marks the wraps' Lua callbacks; nothing
// native calls them here.
namespace XLua
{
    using System;

    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type t)
        {
        }
    }
}
