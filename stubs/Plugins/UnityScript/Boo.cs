// Stand-in for the Boo and UnityScript runtime pieces that the converted scripts call: generators (GenericGenerator,
// GenericGeneratorEnumerator), Hash, and RuntimeServices' equality and addition.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Boo.Lang
{
	public class Hash : Hashtable
	{
		public Hash() { }
	}

	/// <summary>An enumerable whose enumerator the converted coroutine supplies.</summary>
	public abstract class GenericGenerator<T> : IEnumerable<T>
	{
		public abstract IEnumerator<T> GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	/// <summary>The state machine base of a converted coroutine: MoveNext sets the next state and value with Yield.</summary>
	public abstract class GenericGeneratorEnumerator<T> : IEnumerator<T>
	{
		protected T _current;
		protected int _state;
		public T Current { get { return _current; } }
		object IEnumerator.Current { get { return _current; } }
		public abstract bool MoveNext();
		public void Reset() { throw new NotSupportedException(); }
		public void Dispose() { }
		protected bool Yield(int state, T value) { _state = state; _current = value; return true; }
		protected bool YieldDefault(int state) { _state = state; _current = default(T); return true; }
	}
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static bool EqualityOperator(object lhs, object rhs)
		{
			if ((lhs == null || lhs is UnityEngine.Object) && (rhs == null || rhs is UnityEngine.Object)) return (lhs as UnityEngine.Object) == (rhs as UnityEngine.Object);
			return Equals(lhs, rhs);
		}
		public static object op_Addition(object lhs, object rhs)
		{
			if (lhs is string || rhs is string) return string.Concat(lhs, rhs);
			return Convert.ToDouble(lhs) + Convert.ToDouble(rhs);
		}
	}
}

namespace UnityScript.Lang { internal static class Namespace { } }
namespace Boo { internal static class Namespace { } }
namespace UnityScript { internal static class Namespace { } }
