// Stand-in for the Unity engine, which hosts the game's scripts and cannot run here. It holds only
// what the scripts and the engine's part need: GameObjects with components, an AudioSource that
// sounds nothing but logs and keeps what it was told, and the build's paths, log, loader and random.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class GameObject
    {
        readonly List<Component> components = new List<Component>();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        // Calls the method of that name, public or not, on each component that has one.
        public void SendMessage(string methodName)
        {
            var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            foreach (var component in components)
            {
                component.GetType().GetMethod(methodName, flags, Type.EmptyTypes)?.Invoke(component, null);
            }
        }
    }

    public class AudioClip
    {
        public string name;
        public float length;

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, length = (float)lengthSamples / frequency };
        }
    }

    // The sound device: it writes a line for each play, one-shot and stop instead of sounding.
    public class AudioSource : Component
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool loop;
        public bool isPlaying;
        public readonly List<(AudioClip clip, float volume)> oneShots = new List<(AudioClip, float)>();

        public void Play()
        {
            isPlaying = true;
            Debug.Log("AudioSource play " + clip?.name + " volume " + volume + " loop " + loop);
        }

        public void PlayOneShot(AudioClip clip, float volumeScale = 1f)
        {
            oneShots.Add((clip, volumeScale));
            Debug.Log("AudioSource one-shot " + clip?.name + " volume " + volumeScale);
        }

        public void Stop()
        {
            isPlaying = false;
            oneShots.Clear();
            Debug.Log("AudioSource stop");
        }
    }

    public static class Application
    {
        // The build's output stands in for the unpacked APK.
        public static string dataPath = AppContext.BaseDirectory.TrimEnd('/');
        public static string persistentDataPath = Directory.CreateDirectory(Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "Quiz")).FullName;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    // Loads jar:file://<dataPath>!/assets/<name> from <dataPath>/assets/<name>; a missing file gives
    // empty bytes, as a failed load does.
    public class WWW
    {
        public readonly byte[] bytes;
        public readonly bool isDone;

        public WWW(string url)
        {
            var path = url.Replace("jar:file://", "").Replace("!/", "/");
            bytes = File.Exists(path) ? File.ReadAllBytes(path) : new byte[0];
            isDone = true;
        }
    }

    public static class Random
    {
        // min inclusive, max exclusive; min when max <= min.
        public static int Range(int min, int max)
        {
            return max <= min ? min : System.Random.Shared.Next(min, max);
        }
    }
}
