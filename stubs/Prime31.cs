// Stand-in for Google Play billing through the Prime31 plug-in (which can't be had here), with only what the menu calls.
// No store is reached, so every product answers unpaid; only a test's own call may mark products paid (paidByTests).
// The answers come on a later frame of the engine stand-in, as the real service's do, never inside the call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Prime31
{
	public class GooglePurchase
	{
		public string productId;

		public override string ToString ()
		{
			return "purchase " + productId;
		}
	}

	public class GoogleSkuInfo
	{
		public string productId;

		public override string ToString ()
		{
			return "sku " + productId;
		}
	}

	public class GoogleIABManager : MonoBehaviour
	{
		public static Action<GooglePurchase, int> purchaseSucceededEvent;
		public static Action<string, int> purchaseFailedEvent;
		public static Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
		public static Action<string> queryInventoryFailedEvent;
		internal List<Action> answers = new List<Action> ();

		void Update ()
		{
			List<Action> due = answers;
			answers = new List<Action> ();
			foreach (Action answer in due)
				answer ();
		}
	}

	public static class GoogleIAB
	{
		// tests only: which products the store takes as paid
		public static Predicate<string> paidByTests;
		internal static string key;
		static GoogleIABManager manager;

		static bool paid (string sku)
		{
			return paidByTests != null && paidByTests (sku);
		}

		public static void init (string publicKey)
		{
			key = publicKey;
			manager = new GameObject ("GoogleIABManager").AddComponent<GoogleIABManager> ();
		}

		public static void queryInventory (string[] skus)
		{
			manager.answers.Add (() => GoogleIABManager.queryInventorySucceededEvent?.Invoke (
				skus.Where (paid).Select (sku => new GooglePurchase { productId = sku }).ToList (),
				skus.Select (sku => new GoogleSkuInfo { productId = sku }).ToList ()));
		}

		public static void purchaseProduct (string sku, string developerPayload)
		{
			manager.answers.Add (() =>
			{
				if (paid (sku))
					GoogleIABManager.purchaseSucceededEvent?.Invoke (new GooglePurchase { productId = sku }, 0);
				else
					GoogleIABManager.purchaseFailedEvent?.Invoke ("unpaid: " + sku, 0);
			});
		}
	}

	public static class Utils
	{
		public static void logObject (object obj)
		{
			if (obj is IEnumerable items && !(obj is string))
				foreach (object item in items)
					Debug.Log (item);
			else
				Debug.Log (obj);
		}
	}
}
