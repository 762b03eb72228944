/// <summary>
/// Answer row: its question's Id, and IsAnswer, which is 1 for a right one.
/// </summary>
public class Answer
{
    public int Question_Id { get; set; }
    public int IsAnswer { get; set; }
}
