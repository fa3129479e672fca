/*
 * Declares a string-keyed registry; Keys is a non-generic IEnumerable, so each key arrives as
 * object.
 */
using System.Collections;

namespace Ixrorio.AppAndViews.Interfaces
{
	public interface IRegister<T>
	{
		void Add(string key, T item);
		T Get(string key);
		int Count { get; }
		IEnumerable Keys { get; }
	}
}
