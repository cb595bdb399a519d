// Stand-in for the RAIN AI plug-in's working memory: named items kept in a dictionary.
using System.Collections.Generic;

namespace RAIN.Core;

public class WorkingMemory {
	readonly Dictionary<string, object> items = new Dictionary<string, object>();
	public void SetItem<T>(string name, T value) { items[name] = value; }
	public T GetItem<T>(string name) { return items.TryGetValue(name, out object value) ? (T)value : default(T); }
}
