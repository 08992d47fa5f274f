// Stand-in for the in-app billing plug-in's C# purchase record. Two records of the same order,
// product and state are equal, so a purchase restored twice is kept once.
using System;

public class PurchaseInfo
{
	public string orderId;
	public string productId;
	public string purchaseState;

	public override bool Equals(object obj) =>
		obj is PurchaseInfo other && other.orderId == orderId && other.productId == productId && other.purchaseState == purchaseState;

	public override int GetHashCode() => HashCode.Combine(orderId, productId, purchaseState);
}
