// Stand-in for the store's billing service. There is no store here, so every purchase answers
// unpaid; only a test may set testPays to make it pay.
using System;

namespace Billing
{
	public static class Store
	{
		public static bool testPays;

		public static void Purchase(string productId, Action<string, bool> onResult)
		{
			onResult(productId, testPays);
		}
	}
}
