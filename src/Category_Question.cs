/// <summary>
/// Row pairing a category's Id with a question's Id.
/// </summary>
public class Category_Question
{
    public int Category_Id { get; set; }
    public int Question_Id { get; set; }
}
