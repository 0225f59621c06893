// Stand-in for the plug-ins' logging helper: logs an object, a list item by item.
using System.Collections;
using UnityEngine;

namespace Prime31
{
	public class Utils
	{
		public static void logObject(object obj)
		{
			IEnumerable list = obj as IEnumerable;
			if (list == null || obj is string) { Debug.Log(obj); return; }
			foreach (object item in list) Debug.Log(item);
		}
	}
}
