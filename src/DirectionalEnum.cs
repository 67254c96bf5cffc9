// ReSharper disable once CheckNamespace
public enum DirectionalEnum
{
    /// <summary>
    /// Values follow declaration order: Up is 0 and Left is 3.
    /// </summary>
    Up,
    Down,
    Right,
    Left
}
