using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Represents a 3D dictionary so that values can be accessed
// by two keys instead of just one (e.g. table[key_row][key_row]).
/// </summary>
public class MultiKeyDictionary<T1, T2, T3> : Dictionary<T1, Dictionary<T2, T3>>
{
	/// <summary>
	/// Reading a missing key adds an empty inner table, so table[a][b] = v needs no setup.
	/// </summary>
	public new Dictionary<T2, T3> this[T1 key]
	{
		get
		{
			if (!ContainsKey(key))
				base.Add(key, new Dictionary<T2, T3>());
			Dictionary<T2, T3> value;
			TryGetValue(key, out value);
			return value;
		}
	}

	// abstraction method
	public bool ContainsKey(T1 key1, T2 key2)
	{
		// Unlike the indexer, this never adds entries; a missing key1 returns false.
		Dictionary<T2, T3> val;
		TryGetValue(key1, out val);
		if (val == null)
			return false;
		return val.ContainsKey(key2);
	}


}
