// Stand-in for the two runtime helpers that compiled UnityScript calls (no Boo package is served).
using System;
using System.Reflection;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static bool EqualityOperator(object left, object right)
		{
			return Equals(left, right);
		}
	}
}

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		public static object GetProperty(object target, string name)
		{
			Type type = target.GetType();
			PropertyInfo property = type.GetProperty(name);
			if (property != null)
			{
				return property.GetValue(target);
			}
			FieldInfo field = type.GetField(name);
			if (field == null)
			{
				throw new MissingMemberException(type.FullName, name);
			}
			return field.GetValue(target);
		}
	}
}
