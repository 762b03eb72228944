/*
 * Serves quiz questions, answers and categories from an SQLite database. The constructor copies
 * the database from the Android app archive to the persistent data path when no copy exists there,
 * then opens the connection every query uses. Random picks count the filtered rows, then take the
 * row at a random index.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using SQLite4Unity3d;
using System.Linq;
using System.Linq.Expressions;

public class DataService
{
    private SQLiteConnection _connection;
    //  constructor
    public DataService(string DatabaseName)
    {
        // persistent data path
        var dbPath = string.Format(@"{0}/{1}", Application.persistentDataPath, DatabaseName);
        // The copy is made only when no file exists, so changes written to the persistent copy are
        // kept across launches.
        if (!File.Exists(dbPath))
        {
            Debug.Log("Database not in Persistent path");
            // if it doesn't ->
            // then file is in StreamingAssets
            var loadDB = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);  // this is the path to your StreamingAssets in android
            // Busy-waits on the calling thread until the archive read finishes, because the bytes
            // must be written before the connection opens.
            while (!loadDB.isDone) { }
            // then save to Application.persistentDataPath
            File.WriteAllBytes(dbPath, loadDB.bytes);
            Debug.Log("Database written");
        }

        _connection = new SQLiteConnection(dbPath, SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create, false);
        Debug.Log("Final PATH: " + dbPath); 
    }  

    public IEnumerable<Question> GetQuestions()
    {
        return _connection.Table<Question>();
    }
    public Question GetRandomQuestionByLevel(int level)
    {
        var q = _connection.Table<Question>().Where(x => x.Level == level);
        var count = q.Count();
        // The integer Range excludes its upper bound, so with 5 matching rows rand is 0 to 4.
        var rand = UnityEngine.Random.Range(0, count);
        return q.ElementAt(rand);
        
    }
    public Question GetRandomQuestionByLevel(int level, List<int> ids)
    {

        var q = _connection.Table<Question>().Where(x => x.Level == level && ids.Contains(x.Id));
        // When no question at the requested level has one of the given ids, the pick falls back to
        // level 1 among the same ids.
        if (q.Count() == 0)
        {
            q = _connection.Table<Question>().Where(x => x.Level == 1 && ids.Contains(x.Id));
        }
        var count = q.Count();
        var rand = UnityEngine.Random.Range(0, count);
        return q.ElementAt(rand);

    }

    public Question GetQuestionById(int id)
    {
        return _connection.Table<Question>().Where(x => x.Id == id).FirstOrDefault();
    }
    public Question GetQuestionByCategory(int CategoryId, int level)
    {
        // The question ids linked to the category become the allowed set for the level pick.
        var q = _connection.Table<Category_Question>().Where(x => x.Category_Id == CategoryId);
        var qs = new List<int>(); 
        foreach (var catQuestion in q)
        {
            qs.Add(catQuestion.Question_Id);
        }
        return GetRandomQuestionByLevel(level, qs);

    }
    public Answer GetRightAnswer(int questionId)
    {
        // IsAnswer of 1 marks the correct answer, and FirstOrDefault returns null when no answer
        // is marked.
        return _connection.Table<Answer>().Where(
        x => x.IsAnswer == 1 && x.Question_Id == questionId
        ).FirstOrDefault();

    }
    public IEnumerable<Answer> GetAnswerList(int questionId)
    {
        return _connection.Table<Answer>().Where(x => x.Question_Id == questionId);

    }
    public Category GetRandomCategory(List<int> prevCategories)
    {
        // Categories listed in prevCategories are excluded, so a category that was already drawn
        // is not drawn again.
        var q = _connection.Table<Category>().Where(x => !prevCategories.Contains(x.Id));
        var count = q.Count();
        var rand = UnityEngine.Random.Range(0, count);
        return q.ElementAt(rand);

    }
}
