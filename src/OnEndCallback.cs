/// <summary>
/// Declares a callback signature taking no arguments and returning nothing.
/// </summary>
public delegate void OnEndCallback();
