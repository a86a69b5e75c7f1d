/// <summary>
/// Holds a single fixed IAP id, QUEUE, with the value 92000000.
/// </summary>
public enum IAPIDConstants {
    QUEUE = 92000000,
}
