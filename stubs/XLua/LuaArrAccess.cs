// Stand-in for the xLua add-on LuaArrAccess (a Lua table's array shared with C#). With no Lua
// VM there is no table memory to share; CSharpLuaDataHelper only keeps a reference to one.
public class LuaArrAccess
{
}
