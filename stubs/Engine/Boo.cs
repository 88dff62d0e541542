// Stand-in for the Boo runtime (Boo.Lang, Boo.Lang.Runtime) and UnityScript's runtime
// (UnityScript.Lang) that the compiled scripts call: generators, and late-bound calls done with
// reflection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace Boo.Lang
{
	public abstract class GenericGenerator<T> : IEnumerable<T>
	{
		public abstract IEnumerator<T> GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public abstract class GenericGeneratorEnumerator<T> : IEnumerator<T>
	{
		protected T _current;
		protected int _state;

		public T Current { get { return _current; } }
		object IEnumerator.Current { get { return _current; } }

		public abstract bool MoveNext();

		protected bool Yield(int state, T value)
		{
			_state = state;
			_current = value;
			return true;
		}

		public void Reset() { throw new NotSupportedException(); }
		public void Dispose() { }
	}
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;

		static bool IsNumber(object o) { return o is IConvertible && !(o is string) && !(o is bool) && !(o is char); }

		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value))
				return value;
			if (IsNumber(value) && toType.IsPrimitive)
				return Convert.ChangeType(value, toType, CultureInfo.InvariantCulture);
			foreach (MethodInfo m in toType.GetMethods(BindingFlags.Static | BindingFlags.Public))
				if ((m.Name == "op_Implicit" || m.Name == "op_Explicit") && m.ReturnType == toType && m.GetParameters()[0].ParameterType.IsInstanceOfType(value))
					return m.Invoke(null, new object[] { value });
			throw new InvalidCastException("Cannot cast from " + value.GetType() + " to " + toType);
		}

		// Numbers compare by value whatever their types.
		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (lhs == null || rhs == null)
				return lhs == rhs;
			if (IsNumber(lhs) && IsNumber(rhs))
				return Convert.ToDouble(lhs, CultureInfo.InvariantCulture) == Convert.ToDouble(rhs, CultureInfo.InvariantCulture);
			return lhs.Equals(rhs);
		}

		public static string op_Addition(string lhs, string rhs) { return lhs + rhs; }

		public static bool ToBool(object value)
		{
			if (value == null)
				return false;
			if (value is bool)
				return (bool)value;
			if (IsNumber(value))
				return Convert.ToDouble(value, CultureInfo.InvariantCulture) != 0;
			return (bool)Coerce(value, typeof(bool));
		}

		public static float UnboxSingle(object value) { return Convert.ToSingle(value, CultureInfo.InvariantCulture); }

		// Negative indices count from the end.
		public static int NormalizeArrayIndex(Array array, int index) { return index < 0 ? index + array.Length : index; }

		public static object GetProperty(object target, string name)
		{
			PropertyInfo p = target.GetType().GetProperty(name, Members);
			if (p != null)
				return p.GetValue(target, null);
			FieldInfo f = target.GetType().GetField(name, Members);
			if (f == null)
				throw new MissingMemberException(target.GetType().Name, name);
			return f.GetValue(target);
		}

		public static object SetProperty(object target, string name, object value)
		{
			PropertyInfo p = target.GetType().GetProperty(name, Members);
			if (p != null)
				p.SetValue(target, Coerce(value, p.PropertyType), null);
			else
			{
				FieldInfo f = target.GetType().GetField(name, Members);
				if (f == null)
					throw new MissingMemberException(target.GetType().Name, name);
				f.SetValue(target, Coerce(value, f.FieldType));
			}
			return value;
		}

		// A Type as the target calls its static method.
		public static object Invoke(object target, string name, object[] args)
		{
			Type type = target as Type ?? target.GetType();
			BindingFlags flags = BindingFlags.InvokeMethod | BindingFlags.Public | (target is Type ? BindingFlags.Static : BindingFlags.Instance);
			return type.InvokeMember(name, flags, null, target is Type ? null : target, args, CultureInfo.InvariantCulture);
		}

		public static object InvokeBinaryOperator(string operatorName, object lhs, object rhs)
		{
			if (IsNumber(lhs) && IsNumber(rhs))
			{
				double a = Convert.ToDouble(lhs, CultureInfo.InvariantCulture), b = Convert.ToDouble(rhs, CultureInfo.InvariantCulture);
				switch (operatorName)
				{
					case "op_GreaterThan": return a > b;
					case "op_LessThan": return a < b;
					case "op_GreaterThanOrEqual": return a >= b;
					case "op_LessThanOrEqual": return a <= b;
				}
			}
			return Invoke(lhs.GetType(), operatorName, new object[] { lhs, rhs });
		}
	}
}

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		public static object Invoke(object target, string name, object[] args, Type scriptBaseType)
		{
			// scriptBaseType is ignored in this stub, so a late-bound call to a generator method
			// hands back its enumerator without starting it. UnityScript's runtime starts that
			// kind of result as a coroutine when the target is of the script base type.
			return Boo.Lang.Runtime.RuntimeServices.Invoke(target, name, args);
		}
	}
}
