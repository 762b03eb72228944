/// <summary>
/// Question row: its Id and the Level it is asked at.
/// </summary>
public class Question
{
    public int Id { get; set; }
    public int Level { get; set; }
}
