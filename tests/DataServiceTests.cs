/*
 * Tests DataService against the bundled quiz.db whose contents the comment below lists. Each test
 * opens the service through Open, which points persistentDataPath at a new temporary folder, so
 * every test starts from a fresh copy of the database. The tests cover the first-run copy, each
 * query, and what missing rows give: null for a single row, and an exception when no category is
 * left.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The bundled quiz.db: categories 1 to 3; category 1 holds questions 1 to 3 (levels 1, 2, 3),
// category 2 questions 4 to 6 (levels 1, 2, 3), category 3 questions 7 and 8 (levels 1, 2).
// Every question has one right answer but question 8, which has none; question 3 has four answers.
public class DataServiceTests
{
    static DataService Open()
    {
        // The path is static, so each Open replaces it for the whole test class; changes made to
        // the copy used by one test stay in that test's folder.
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        return new DataService("quiz.db");
    }

    [Fact]
    public void FirstRunCopiesTheDatabaseAndLaterRunsKeepItsChanges()
    {
        Open();
        var copy = Path.Combine(Application.persistentDataPath, "quiz.db");
        // The source is dataPath/assets/quiz.db, the file the WWW stub reads for a jar: URL.
        Assert.Equal(File.ReadAllBytes(Path.Combine(Application.dataPath, "assets", "quiz.db")), File.ReadAllBytes(copy));
        using (var connection = new SQLite.SQLiteConnection(copy))
        {
            // Question 9 is written straight into the copy, outside DataService.
            connection.Insert(new Question { Id = 9, Level = 1 });
        }
        // A second service on the same folder still finds question 9, so an existing copy is kept
        // rather than copied over again.
        Assert.Equal(1, new DataService("quiz.db").GetQuestionById(9).Level);
    }

    [Fact]
    public void AllQuestions()
    {
        // Expects all eight questions, with Ids in order from 1 to 8.
        Assert.Equal(Enumerable.Range(1, 8), Open().GetQuestions().Select(q => q.Id));
    }

    [Fact]
    public void RandomQuestionOfALevel()
    {
        Assert.Equal(2, Open().GetRandomQuestionByLevel(2).Level);
    }

    [Fact]
    public void RandomQuestionOfALevelAmongIds()
    {
        var data = Open();
        // Among questions 1 to 4, only question 2 is of level 2.
        Assert.Equal(2, data.GetRandomQuestionByLevel(2, new List<int> { 1, 2, 3, 4 }).Id);
        // Category 3 has no question of level 3: its question of level 1 is taken.
        Assert.Equal(7, data.GetRandomQuestionByLevel(3, new List<int> { 7, 8 }).Id);
    }

    [Fact]
    public void QuestionById()
    {
        Assert.Equal(2, Open().GetQuestionById(5).Level);
    }

    [Fact]
    public void QuestionOfACategory()
    {
        // Category 2 holds questions 4 to 6, and the one of level 3 is question 6.
        Assert.Equal(6, Open().GetQuestionByCategory(2, 3).Id);
    }

    [Fact]
    public void RightAnswer()
    {
        var answer = Open().GetRightAnswer(3);
        Assert.Equal((3, 1), (answer.Question_Id, answer.IsAnswer));
    }

    [Fact]
    public void AnswersOfAQuestion()
    {
        Assert.Equal(new[] { 3, 3, 3, 3 }, Open().GetAnswerList(3).Select(a => a.Question_Id));
    }

    [Fact]
    public void RandomCategoryIsNotAPlayedOne()
    {
        // Excluding categories 1 and 3 leaves only category 2.
        Assert.Equal(2, Open().GetRandomCategory(new List<int> { 1, 3 }).Id);
    }

    [Fact]
    public void MissingRowsGiveNullOrThrow()
    {
        var data = Open();
        // Question 8 has no right answer, so the result is null rather than an exception.
        Assert.Null(data.GetRightAnswer(8));
        Assert.Null(data.GetQuestionById(99));
        // Excluding all three categories leaves nothing to choose from, and the call throws
        // InvalidOperationException.
        Assert.Throws<InvalidOperationException>(() => data.GetRandomCategory(new List<int> { 1, 2, 3 }));
    }
}
