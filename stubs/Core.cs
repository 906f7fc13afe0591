// Stand-in for the ElreVia Core assembly (PELTELOR.ElreVia.Core): the host's own, which no registry serves.
// It holds only the types that src/OnlineUI.cs names; none of their members is called there, so they are empty.
using System;

namespace PELTELOR.ElreVia.Core.Components
{
	/// <summary>
	/// Marks a released class
	/// </summary>
	public class ReleasedClassAttribute : Attribute { }

	/// <summary>
	/// Marks a released interface
	/// </summary>
	public class ReleasedInterfaceAttribute : Attribute { }

	/// <summary>
	/// Marks a released delegate
	/// </summary>
	public class ReleasedDelegateAttribute : Attribute { }

	/// <summary>
	/// Marks a released enum member
	/// </summary>
	public class ReleasedEnumMemberAttribute : Attribute { }
}

namespace PELTELOR.ElreVia.Core.Objects
{
	/// <summary>
	/// Stub of a meta-object
	/// </summary>
	public interface IMetaObjectStub { }
}

namespace PELTELOR.ElreVia.Core.LanguageModel
{
	/// <summary>
	/// Compiled type of an expression
	/// </summary>
	public interface ICompiledType { }
}
