/// <summary>
/// Declares no values, so only casts from int produce values of this type.
/// </summary>
public enum EColorSet
{
}
