/// <summary>
/// Callback that takes an action and an integer value and returns a bool result.
/// </summary>
public delegate bool ClickDelegate(IF_ACTION action, int value);
