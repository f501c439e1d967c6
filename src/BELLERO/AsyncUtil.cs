/*
 * Blocks until a task completes and returns its result, letting HttpClient be called
 * synchronously.
 */
using System;
using System.Threading.Tasks;

namespace BELLERO
{
	class AsyncUtil
	{
		public static T SyncWait<T>(Task<T> task)
		{
			task.Wait();
			if (task.Exception != null)
			{
				throw task.Exception;
			}
			return task.Result;
		}
	}
}
