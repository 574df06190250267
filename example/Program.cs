// The start: does the host's part of Unity for the game's scripts. It lays out the scenes (Layouts), runs
// frames, and routes a user's commands, one a line from standard input, until its end or Application.Quit:
//   load SCENE | wait SECONDS | set KEY VALUE | show | OBJECT METHOD [ARG]
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

Layouts.Register();
string line;
while (!Engine.quitting && (line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0) continue;
    if (words[0] == "load" && words.Length > 1)
    {
        SceneManager.LoadScene(string.Join(" ", words.Skip(1)));
        Engine.Frame();
    }
    else if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], out float seconds)) Engine.Run(seconds);
    else if (words[0] == "set" && words.Length == 3 && int.TryParse(words[2], out int value)) PlayerPrefs.SetInt(words[1], value);
    else if (words[0] == "show") Show();
    else Click(words);
}
if (!Engine.quitting) Application.Quit();

// OBJECT METHOD [ARG]: the object's name may hold spaces, so the longest run of words that names an
// active object is taken.
static void Click(string[] words)
{
    for (int n = words.Length - 1; n > 0; n--)
    {
        GameObject target = GameObject.Find(string.Join(" ", words.Take(n)));
        if (!target) continue;
        MethodInfo method = target.GetComponents<MonoBehaviour>()
            .Select(b => b.GetType().GetMethod(words[n], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            .FirstOrDefault(m => m != null);
        ParameterInfo[] parameters = method == null ? null : method.GetParameters();
        object value = parameters != null && parameters.Length == 1 ? Argument(parameters[0].ParameterType, string.Join(" ", words.Skip(n + 1))) : null;
        if (method == null || parameters.Length > 1 || (parameters.Length == 1 && value == null))
            Console.WriteLine("can't call " + words[n] + " on " + target.name + " with that");
        else
            target.SendMessage(words[n], value, SendMessageOptions.DontRequireReceiver);
        return;
    }
    Console.WriteLine("can't read: " + string.Join(" ", words));
}

// A number, or the named active object, or its component of the parameter's type.
static object Argument(Type type, string arg)
{
    if (type == typeof(int) && int.TryParse(arg, out int i)) return i;
    GameObject o = GameObject.Find(arg);
    if (!o) return null;
    return type == typeof(GameObject) ? o : o.GetComponent(type);
}

// Each scene object, on or off, with its behaviours, their enabled flag, Texts' text and Images' fill.
static void Show()
{
    foreach (GameObject o in Engine.objects)
    {
        string s = o.name + (o.activeSelf ? " on" : " off");
        foreach (Behaviour b in o.GetComponents<Behaviour>())
            s += " | " + b.GetType().Name + (b.enabled ? "" : " disabled") + (b is Text t ? " \"" + t.text + "\"" : "")
                + (b is Image image ? " " + image.fillAmount.ToString("0.00") : "");
        Console.WriteLine(s);
    }
}
