// Stand-in for the store's in-app billing, not a store: it answers unpaid to a purchase and to a restore.
using System;

public class Billing {

	/// <summary>
	/// Only a test's own call sets this.
	/// </summary>
	public static bool paid;

	public static bool Purchase(string product) {
		Console.WriteLine("billing purchase " + product + (paid ? " paid" : " unpaid"));
		return paid;
	}
	public static bool Restore(string product) {
		Console.WriteLine("billing restore " + product + (paid ? " paid" : " unpaid"));
		return paid;
	}
}
