// The two scenes of the game, built out of the project's classes the way a scene file would: objects, children,
// components and serialized field values.
using System.Reflection;
using UnityEngine;

public static partial class Scenes
{
    public static void Register()
    {
        Engine.scenes["UI_VOLLEY_BALL"] = BuildMenu;
        Engine.scenes["IN_GAME"] = BuildInGame;
    }

    /// <summary>Sets a serialized field, private or not, as the scene file would.</summary>
    public static void Set(object component, string field, object value)
    {
        component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(component, value);
    }

    /// <summary>A new inactive object, under parent when one is given.</summary>
    public static GameObject Make(string name, Transform parent = null, Vector3 position = default(Vector3))
    {
        GameObject g = new GameObject(name);
        g.SetActive(parent != null);
        if (parent != null) g.transform.SetParent(parent);
        g.transform.position = position;
        return g;
    }
}
