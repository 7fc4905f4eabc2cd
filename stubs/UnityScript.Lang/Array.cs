// Stand-in for the UnityScript runtime's dynamic Array (UnityScript.Lang.dll): only the members
// the scripts use.
namespace UnityScript.Lang
{
	public class Array
	{
		readonly System.Collections.Generic.List<object> items = new System.Collections.Generic.List<object>();

		public void Add(object value)
		{
			items.Add(value);
		}

		// A typed array of the given element type holding the items in order.
		public System.Array ToBuiltin(System.Type type)
		{
			System.Array result = System.Array.CreateInstance(type, items.Count);
			for (int i = 0; i < items.Count; i++) result.SetValue(items[i], i);
			return result;
		}
	}
}
