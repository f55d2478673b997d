namespace QualeRo
{
    /// <summary>
    /// Empty public class with no members; nothing in this library refers to it.
    /// </summary>
    public class Class1
    {
    }
}
