// Stand-in for the Unity engine and the Gunpowder spec library: neither can be had here.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine
{
  public class Object
  {
    public string name;
  }

  /// <summary>
  /// Unity's Color also has an alpha channel, and Color.blue there is a read-only property giving
  /// (0,0,1,1).
  /// </summary>
  public record struct Color(float r, float g, float b)
  {
    public static Color blue = new(0, 0, 1);
  }

  // Here a behaviour stands for its scene object too.
  public class MonoBehaviour : Object
  {
    public Color color;
    /// <summary>
    /// Unity's MonoBehaviour declares no OnMouseEnter; the engine finds the method on a script by
    /// its name, not as an override.
    /// </summary>
    virtual public void OnMouseEnter() { }
  }

  public static class Application
  {
    public static Dictionary<string, Action> levels = new();
    public static List<MonoBehaviour> scene = new();

    public static void LoadLevel(string name)
    {
      scene.Clear();
      levels[name]();
    }
  }
}

public class Matcher
{
  protected MonoBehaviour target;

  public Matcher toExist()
  {
    if (target == null) throw new Exception("nothing found");
    return this;
  }

  public Matcher toHaveColor(Color color)
  {
    if (toExist().target.color != color) throw new Exception(target.color + " is not " + color);
    return this;
  }
}

public class Selector : Matcher
{
  public Selector(MonoBehaviour target) { this.target = target; }

  public void mouseEnter(string component)
  {
    if (target.GetType().Name == component) target.OnMouseEnter();
  }
}

public class Gunpowder
{
  List<Action> befores = new();
  int passed, failed, skipped;

  virtual public void run() { }

  // Unity would call this; it returns the failure count.
  public int Start()
  {
    run();
    Console.WriteLine($"{passed} passed, {failed} failed, {skipped} skipped");
    return failed;
  }

  // A beforeEach holds only inside its describe.
  public void describe(string name, Action body)
  {
    int held = befores.Count;
    body();
    befores.RemoveRange(held, befores.Count - held);
  }

  public void context(string name, Action body) { describe(name, body); }
  public void beforeEach(Action before) { befores.Add(before); }
  public void it(string name) { skipped++; }
  public void it(string name, Func<Matcher> body) { it(name, new Action(delegate() { body(); })); }

  public void it(string name, Action body)
  {
    try
    {
      befores.ForEach(before => before());
      body();
      passed++;
    }
    catch (Exception e)
    {
      failed++;
      Console.WriteLine($"FAILED {name}: {e.Message}");
    }
  }

  public void loadScene(string name) { Application.LoadLevel(name); }
  public Selector find(string name) { return new Selector(Application.scene.Find(b => b.name == name)); }
  public Matcher expect(Selector sel) { return sel; }
}
