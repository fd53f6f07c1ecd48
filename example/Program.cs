// The engine's part, not Unity itself: loads the scene, then takes one click a line,
// "field method" (such as `uiHome NextStep`), and prints the screen after each frame.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

var ui = Scene.Load();
Scene.Print(ui);
for (string line; (line = Console.ReadLine()) != null;)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    var field = words.Length == 2 ? typeof(UIManager).GetField(words[0], Scene.Members) : null;
    var method = field?.FieldType.GetMethod(words[1], Scene.Members, Type.EmptyTypes);
    if (method == null)
    {
        Console.WriteLine($"no such field or method: {line}");
        continue;
    }
    try
    {
        method.Invoke(field.GetValue(ui), null);
    }
    catch (TargetInvocationException e)
    {
        // As Unity's console does, the error is logged and the game goes on.
        Console.WriteLine($"{e.InnerException.GetType().Name}: {e.InnerException.Message}");
    }
    Scene.Send("Update", true);
    Scene.Print(ui);
}
Scene.Send("OnDestroy");

public static class Scene
{
    public const BindingFlags Members = BindingFlags.Public | BindingFlags.Instance;
    private static List<MonoBehaviour> objects;

    /// <summary>
    /// Builds the scene with its inspector values, sends Awake and then Start to every object,
    /// and returns its UIManager.
    /// </summary>
    public static UIManager Load()
    {
        var ui = new UIManager();
        objects = new List<MonoBehaviour> { new GameManager(), ui };
        foreach (var field in typeof(UIManager).GetFields(Members))
        {
            var panel = (MonoBehaviour)Activator.CreateInstance(field.FieldType);
            panel.gameObject.SetActive(field.Name is "uiStart" or "uiHome" or "uiEnd");
            field.SetValue(ui, panel);
            objects.Add(panel);
        }
        foreach (var obj in objects)
        {
            foreach (var field in obj.GetType().GetFields(Members))
            {
                if (field.FieldType == typeof(Text) || field.FieldType == typeof(GameObject) || field.FieldType == typeof(ActionData))
                {
                    field.SetValue(obj, Activator.CreateInstance(field.FieldType));
                }
            }
        }
        Set(ui.uiComputer.workData, DataType.power, 50, DataType.gold, 100);
        Set(ui.uiComputer.pickData, DataType.gold, 300, DataType.heart, 20);
        Set(ui.uiShop.fatherData, DataType.gold, 100, DataType.heart, 10);
        Set(ui.uiShop.motherData, DataType.gold, 100, DataType.heart, 10);
        Set(ui.uiShop.wifeData, DataType.gold, 100, DataType.heart, 10);
        Set(ui.uiShop.selfData, DataType.gold, 100, DataType.power, 50);
        Set(ui.uiHome.callData, DataType.gold, 10, DataType.heart, 5);
        Send("Awake");
        Send("Start");
        return ui;
    }

    private static void Set(ActionData data, DataType costType, int costValue, DataType addType, int addValue)
    {
        data.costType = costType;
        data.costValue = costValue;
        data.addType = addType;
        data.addValue = addValue;
    }

    /// <summary>
    /// Calls the named message on every object, or on the active ones only, as Unity does: the
    /// most derived method of that name, private or not.
    /// </summary>
    public static void Send(string message, bool activeOnly = false)
    {
        foreach (var obj in objects.Where(o => !activeOnly || o.gameObject.activeSelf).ToList())
        {
            for (var type = obj.GetType(); type != null; type = type.BaseType)
            {
                var method = type.GetMethod(message, Members | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, Type.EmptyTypes);
                if (method != null)
                {
                    method.Invoke(obj, null);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// One line for each active panel: its field name, its texts as name=text, then its active roots.
    /// </summary>
    public static void Print(UIManager ui)
    {
        foreach (var field in typeof(UIManager).GetFields(Members))
        {
            var panel = (MonoBehaviour)field.GetValue(ui);
            if (!panel.gameObject.activeSelf)
            {
                continue;
            }
            var members = field.FieldType.GetFields(Members);
            var texts = members.Where(f => f.FieldType == typeof(Text)).Select(f => $" {f.Name}={((Text)f.GetValue(panel)).text}");
            var roots = members.Where(f => f.GetValue(panel) is GameObject root && root.activeSelf).Select(f => $" {f.Name}");
            Console.WriteLine(field.Name + string.Concat(texts) + string.Concat(roots));
        }
    }
}
