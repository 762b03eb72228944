/*
 * Runs the two audio scripts and the database service outside the engine as a smoke run. It builds
 * one GameObject holding an AudioSource, an AudioBG and an AudioFX, and fills every public field
 * of the two scripts with blank clips by reflection. It then sends Start and calls each playback
 * method, which the stub source logs. Last, it opens quiz.db through DataService and prints the
 * result of each query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// Does the engine's part: sets the scripts up as the editor would, starts them, and calls them as
// the game's other scripts would.
public static class Program
{
    static AudioClip Clip(string name, int seconds)
    {
        // Gives a clip exactly seconds long: the stub computes length as samples over frequency,
        // so 3 gives 132300 / 44100 = 3.0.
        return AudioClip.Create(name, seconds * 44100, 1, 44100, false);
    }

    public static void Main()
    {
        var gameObject = new GameObject();
        gameObject.AddComponent<AudioSource>();
        var bg = gameObject.AddComponent<AudioBG>();
        var fx = gameObject.AddComponent<AudioFX>();
        // As the inspector would: a blank clip named after each clip field, three for sfxQuestions.
        foreach (MonoBehaviour component in new MonoBehaviour[] { bg, fx })
        {
            foreach (var field in component.GetType().GetFields())
            {
                // Any field not of type AudioClip gets the three-clip array, so every other public
                // field must accept an AudioClip[] or SetValue throws.
                field.SetValue(component, field.FieldType == typeof(AudioClip) ? Clip(field.Name, 1)
                    : new[] { Clip("question1", 1), Clip("question2", 2), Clip("question3", 3) });
            }
        }
        // Start runs after the fields are filled; the tests show that a play made before Start
        // throws.
        gameObject.SendMessage("Start");

        bg.playWelcome();
        bg.playBackground();
        bg.playBackgroundMenu();
        bg.Stop();
        fx.playStart();
        fx.playClick();
        fx.playWin();
        fx.playQuestions(2);
        // Question 2 is the second clip, which is 2 seconds long, so this prints 2.
        Console.WriteLine("Question 2's voice-over lasts " + fx.getQuestionDuration(2) + " s");
        fx.Stop();

        var data = new DataService("quiz.db");
        Console.WriteLine("Questions: " + data.GetQuestions().Count());
        // An empty list excludes no category, so any of the stored categories can come back.
        var category = data.GetRandomCategory(new List<int>());
        Console.WriteLine("Random category: " + category.Id);
        var question = data.GetQuestionByCategory(category.Id, 2);
        Console.WriteLine("Its question at level 2: " + question.Id);
        Console.WriteLine("That question's answers (IsAnswer): " + string.Join(", ", data.GetAnswerList(question.Id).Select(a => a.IsAnswer)));
        var right = data.GetRightAnswer(question.Id);
        // GetRightAnswer gives null for a question with no right answer marked, such as question 8
        // in the bundled database.
        Console.WriteLine("Its right answer: " + (right == null ? "none marked" : "IsAnswer = " + right.IsAnswer));
        Console.WriteLine("Question 5 is of level " + data.GetQuestionById(5).Level);
        Console.WriteLine("A random question of level 3: " + data.GetRandomQuestionByLevel(3).Id);
    }
}
