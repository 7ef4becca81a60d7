/*
 * Shared declarations for the Lua bridge: an interface that exposes a wrapped Target object,
 * delegate shapes that check or convert the value at stack index idx of Lua state L, and several
 * flag enums.
 */
namespace XLua
{
	using System;

	public interface RawObject
	{
	    object Target { get; }
	}

    public delegate bool ObjectCheck(IntPtr L, int idx);
    public delegate object ObjectCast(IntPtr L, int idx, object target);

    public enum LazyMemberTypes
    {
        Method,
        FieldGet,
        FieldSet,
        PropertyGet,
        PropertySet,
        Event
    }

    public enum GenFlag
    {
        No = 0x0,
        [ObsoleteAttribute("use GCOptimizeAttribute instead")]
        GCOptimize = 0x1,
    }

    /// <summary>
    /// Flags combine by bitwise OR, with Stateless as zero. Any use of Stateful is a compile error
    /// because its Obsolete attribute sets error to true.
    /// </summary>
    [Flags]
    public enum HotfixFlag
    {
        Stateless = 0x0,
        [ObsoleteAttribute("use xlua.util.state instead!", true)]
        Stateful = 0x01,
        ValueTypeBoxing = 0x02,
        IgnoreProperty = 0x04,
        IgnoreNotPublic = 0x08,
        Inline = 0x10,
        IntKey = 0x20,
        AdaptByDelegate = 0x40,
        IgnoreCompilerGenerated = 0x80,
        NoBaseProxy = 0x100,
    }

    [Flags]
    public enum OptimizeFlag {
        Default = 0x0,
        PackAsTable=0x01,
    }
}
