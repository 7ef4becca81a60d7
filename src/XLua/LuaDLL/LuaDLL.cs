/*
 * Declares the delegate shape for C# functions that Lua can call.
 */
using System;
namespace XLua.LuaDLL
{
public delegate int lua_CSFunction(IntPtr L);

}
