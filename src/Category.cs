/// <summary>
/// Category row, keyed by Id, as GetRandomCategory returns it.
/// </summary>
public class Category
{
    public int Id { get; set; }
}
