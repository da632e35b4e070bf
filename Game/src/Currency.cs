/*
 * A component that holds a currency type and an amount.
 */
using UnityEngine;

public class Currency : MonoBehaviour
{
    public eCurrencyType currencyType;
    public int amount;

    public enum eCurrencyType
    {
        Energy,
        Cash,
        Star
    }
}
