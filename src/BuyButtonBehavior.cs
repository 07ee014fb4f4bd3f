using UnityEngine;

/// <summary>
/// The shop's buy button; the page sets the price of the open tab on it.
/// </summary>
public class BuyButtonBehavior : MonoBehaviour
{
    public int price;
}
