// The example host: does the engine's part for the menu scene. It loads the scene, delivers the
// clicks and keys typed on standard input, runs the frames and prints the screen as text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class Program
{
    static Dictionary<GameObject, string> screen = new Dictionary<GameObject, string>();
    static int adsShown;

    static void Main()
    {
        Load();
        string line;
        while ((line = Console.ReadLine()) != null && Play(line))
        {
        }
    }

    // Builds and starts the menu scene, then prints the screen.
    public static void Load()
    {
        MenuScene.Build();
        Engine.StartScene();
        screen.Clear();
        adsShown = Advertisement.shown;
        Show();
    }

    // A typed line: "OBJECT METHOD [ARGUMENT]" clicks, "Escape" presses the key. Frames then run
    // until no coroutine is pending. False once a scene load or a quit ends the session.
    public static bool Play(string line)
    {
        string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return true;
        }
        if (words[0] == "Escape")
        {
            Input.keyDown = KeyCode.Escape;
        }
        else
        {
            Engine.Log(() => Click(words));
        }
        do
        {
            Engine.Frame();
            Show();
        }
        while (Engine.coroutines.Count > 0 && Application.loadedLevelName == null);

        if (Advertisement.shown > adsShown)
        {
            adsShown = Advertisement.shown;
            Console.WriteLine("Ad shown");
        }
        if (Application.openedURL != null)
        {
            Console.WriteLine("Opened URL: " + Application.openedURL);
            Application.openedURL = null;
        }
        if (Application.loadedLevelName != null)
        {
            Console.WriteLine("Scene loaded: " + Application.loadedLevelName);
        }
        if (Application.quitRequested)
        {
            Console.WriteLine("Quit");
        }
        return Application.loadedLevelName == null && !Application.quitRequested;
    }

    // Calls a public method of the behaviour on an active object, as a button does.
    static void Click(string[] words)
    {
        GameObject target = GameObject.Find(words[0]);
        MonoBehaviour behaviour = target == null ? null : target.GetComponent<MonoBehaviour>();
        MethodInfo method = behaviour == null || words.Length < 2 ? null : behaviour.GetType().GetMethod(words[1]);
        if (method == null || method.GetParameters().Length != words.Length - 2)
        {
            Console.WriteLine("No such button: " + string.Join(" ", words));
            return;
        }
        object[] arguments = new object[words.Length - 2];
        for (int i = 0; i < arguments.Length; i++)
        {
            arguments[i] = Convert.ChangeType(words[i + 2], method.GetParameters()[i].ParameterType, CultureInfo.InvariantCulture);
        }
        method.Invoke(behaviour, arguments);
    }

    // Prints each object whose look changed, unless a hidden parent keeps it out of sight.
    static void Show()
    {
        foreach (GameObject gameObject in Engine.objects)
        {
            string look = Look(gameObject), before;
            screen.TryGetValue(gameObject, out before);
            screen[gameObject] = look;
            if (look != before && (gameObject.parent == null || gameObject.parent.activeInHierarchy))
            {
                Console.WriteLine(gameObject.name + ": " + look);
            }
        }
    }

    static string Look(GameObject gameObject)
    {
        string look = gameObject.activeInHierarchy ? "shown" : "hidden";
        foreach (Component component in gameObject.components)
        {
            Text text = component as Text;
            Image image = component as Image;
            AudioSource audio = component as AudioSource;
            if (text != null)
            {
                look += ", text \"" + text.text + "\"" + Paint(text.color);
            }
            else if (image != null)
            {
                look += ", image" + (image.sprite == null ? "" : " " + image.sprite.name) + Paint(image.color);
                look += image.fillAmount == 1 ? "" : " fill " + image.fillAmount.ToString(CultureInfo.InvariantCulture);
            }
            else if (audio != null)
            {
                look += ", volume " + audio.volume.ToString(CultureInfo.InvariantCulture);
            }
            else if (component is Button)
            {
                look += ", button";
            }
            if (!component.enabled)
            {
                look += " off";
            }
        }
        int car = Array.IndexOf(MenuScene.menu.cars, gameObject);
        if (car >= 0)
        {
            Color paint = MenuScene.menu.carMaterial[car].GetColor("_BaseColor");
            look += paint.a == 0 ? "" : ", paint " + paint;
        }
        return look;
    }

    // A colour never set is left out.
    static string Paint(Color color)
    {
        return color.a == 0 ? "" : " " + color;
    }
}
