// The start: a small host program that plays the engine's part for the game's scripts on the engine
// stand-in (stubs/). It reads typed commands, one a line, from standard input: ENGINE.md, "The host program".
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Host
{
    /// <summary>
    /// Game script types are looked up in this assembly by their full names, for the add and call
    /// commands.
    /// </summary>
    static readonly Assembly Game = typeof(MenuForStaticImage).Assembly;
    const BindingFlags Members = BindingFlags.Public | BindingFlags.Instance;

    public static void Main()
    {
        string line;
        while ((line = Console.ReadLine()) != null) Execute(line);
    }

    /// <summary>Runs one command; a wrong one prints a line saying so, and the host goes on.</summary>
    public static void Execute(string line)
    {
        // Text after '#' is a remark and is dropped, and the rest splits on whitespace into at
        // most three words, so the last argument keeps its spaces: 'set Title.GUIText.text Game
        // over # end' gives set, Title.GUIText.text and Game over.
        var words = line.Split('#')[0].Split((char[])null, 3, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        // Trimming strips the spaces left before a '#'. A command with too few arguments fails on
        // an index and is reported like any other error.
        try { Command(words[0], words.Skip(1).Select(w => w.Trim()).ToArray()); }
        catch (Exception e) { Console.WriteLine($"cannot do '{line.Trim()}': {e.Message}"); }
    }

    static void Command(string verb, string[] args)
    {
        switch (verb)
        {
            case "object": Find(args[0], true); break;
            case "add": Add(Find(args[0], true), args[1]); break;
            case "set": Set(args[0], args[1]); break;
            case "pref":
                // A value that parses as a whole number is stored as an int, so '3' becomes an int
                // while '3.5' and 'three' stay text.
                if (int.TryParse(args[1], out int number)) PlayerPrefs.SetInt(args[0], number);
                else PlayerPrefs.SetString(args[0], args[1]);
                break;
            case "prefs": foreach (var pref in PlayerPrefs.All) Console.WriteLine($"{pref.Key} = {pref.Value}"); break;
            case "click": Engine.Click(Number(args[0]), Number(args[1])); break;
            case "key": Engine.Press(Enum.Parse<KeyCode>(args[0])); break;
            case "wait": Engine.Wait(Number(args[0])); break;
            case "send":
                // The list of scripts is copied first, so a handler that adds components cannot
                // break the loop. Each script gets its own Collision, which is passed only to a
                // method of one parameter.
                foreach (var script in Find(args[0], false).components.OfType<MonoBehaviour>().ToList())
                    Engine.Send(script, args[1], new Collision());
                break;
            case "call":
                // Type and method are split at the last dot, so 'Shop.Menu.Open' names method Open
                // of type Shop.Menu. Only a public static method is found, and it is invoked with
                // no arguments.
                int dot = args[0].LastIndexOf('.');
                var method = (Game.GetType(args[0][..dot]) ?? throw new ArgumentException("unknown type " + args[0][..dot]))
                    .GetMethod(args[0][(dot + 1)..], BindingFlags.Public | BindingFlags.Static) ?? throw new ArgumentException("no method " + args[0]);
                Engine.Guard(() => method.Invoke(null, null));
                break;
            case "screen":
                foreach (var drawn in Engine.Drawing) Console.WriteLine(drawn);
                foreach (var text in Engine.Objects.SelectMany(o => o.components.OfType<GUIText>())) Console.WriteLine($"text {text.gameObject.name}: {text.text}");
                break;
            case "show": Show(Find(args[0], false)); break;
            default: throw new ArgumentException("unknown command");
        }
    }

    /// <summary>The object at Parent/Child, made when first named if create is set.</summary>
    static GameObject Find(string path, bool create)
    {
        // The path is walked from the root: 'Menu/Play' takes the root object Menu, then a child
        // of Menu named Play. Here null stands for no parent.
        GameObject found = null;
        foreach (var name in path.Split('/'))
        {
            var next = Engine.Objects.FirstOrDefault(o => o.name == name && o.transform.parent == (found ? found.transform : null));
            if (next == null && !create) throw new ArgumentException("no object " + path);
            if (next == null)
            {
                next = new GameObject(name);
                next.transform.parent = found ? found.transform : null;
            }
            found = next;
        }
        return found;
    }

    /// <summary>Adds a component; a script's null public fields get what the scene would give them.</summary>
    static void Add(GameObject go, string typeName)
    {
        // A game type is tried first, then the engine type of that name, so 'Animation' gives
        // UnityEngine.Animation unless the game has a type whose full name is exactly Animation.
        var type = Game.GetType(typeName) ?? typeof(GameObject).Assembly.GetType("UnityEngine." + typeName);
        if (type == null || !typeof(Component).IsAssignableFrom(type)) throw new ArgumentException("unknown type " + typeName);
        var component = go.AddComponent(type);
        // Only scripts are filled in. Value-type fields are never null, and a null field whose
        // type is not an engine Object stays null, because SceneValue gives null for it.
        if (component is MonoBehaviour)
            foreach (var field in type.GetFields(Members).Where(f => f.GetValue(component) == null))
                field.SetValue(component, SceneValue(field.FieldType, field.Name));
    }

    /// <summary>For an object or component, the object of that name; for a skin, 12 styles; else a blank asset of that name.</summary>
    static object SceneValue(Type type, string name)
    {
        if (type == typeof(GameObject)) return Find(name, true);
        if (typeof(Component).IsAssignableFrom(type))
        {
            var go = Find(name, true);
            // An existing component of that type is reused, so two fields naming one object share
            // it.
            return go.GetComponent(type) ?? go.AddComponent(type);
        }
        if (!typeof(Object).IsAssignableFrom(type)) return null;
        var asset = (Object)Activator.CreateInstance(type);
        asset.name = name;
        if (asset is GUISkin skin) skin.customStyles = Enumerable.Range(0, 12).Select(i => new GUIStyle { name = "style" + i }).ToArray();
        return asset;
    }

    static void Set(string target, string value)
    {
        // The target is Object.member for the object itself, or Object.Component.member with the
        // component found by its short class name, as in 'Player.Transform.position'.
        var parts = target.Split('.');
        var go = Find(parts[0], true);
        object owner = parts.Length == 2 ? go : go.components.FirstOrDefault(c => c.GetType().Name == parts[1]) ?? throw new ArgumentException($"no {parts[1]} on {parts[0]}");
        var member = owner.GetType().GetMember(parts[^1], Members).FirstOrDefault();
        if (member is FieldInfo field) field.SetValue(owner, Value(field.FieldType, value));
        else if (member is PropertyInfo property) property.SetValue(owner, Value(property.PropertyType, value));
        else throw new ArgumentException("no member " + parts[^1]);
    }

    /// <summary>Numbers, true/false, text, x,y,z vectors, names of objects or assets, lists with commas, or null.</summary>
    static object Value(Type type, string text)
    {
        if (text == "null") return null;
        if (type.IsArray)
        {
            // Items are split at every comma and each is parsed as the element type, so 'a,b'
            // gives two elements and no element can hold a comma.
            var items = text.Split(',');
            var array = Array.CreateInstance(type.GetElementType(), items.Length);
            for (int i = 0; i < items.Length; i++) array.SetValue(Value(type.GetElementType(), items[i]), i);
            return array;
        }
        if (type == typeof(Vector3))
        {
            // Three numbers separated by commas: '1,2.5,0' gives (1, 2.5, 0), and fewer than three
            // throws on the index.
            var v = text.Split(',').Select(Number).ToArray();
            return new Vector3(v[0], v[1], v[2]);
        }
        if (typeof(Object).IsAssignableFrom(type)) return SceneValue(type, text);
        // Enums are parsed by member name. Other types go through Convert with the invariant
        // culture, so decimals take a dot on any system.
        return type.IsEnum ? Enum.Parse(type, text) : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
    }

    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    static void Show(GameObject go)
    {
        Console.WriteLine($"{go.name}: active {go.active}, tag {go.tag}, position {go.transform.position}, rotation {go.transform.eulerAngles}");
        // The first component is the Transform, added by the GameObject constructor, and its data
        // is already on the header line.
        foreach (var component in go.components.Skip(1))
        {
            // DeclaredOnly keeps only the members of the component's own class and leaves out
            // inherited ones such as enabled and name. Indexed properties are skipped because
            // GetValue would need an index.
            var values = component.GetType().GetMembers(Members | BindingFlags.DeclaredOnly)
                .Where(m => m is FieldInfo || m is PropertyInfo p && p.GetIndexParameters().Length == 0)
                .Select(m => $" {m.Name} {Text(m is FieldInfo f ? f.GetValue(component) : ((PropertyInfo)m).GetValue(component))}");
            // The animation states sit behind the indexer skipped above, so the enabled ones are
            // listed from the enumerator.
            if (component is Animation animation)
                values = values.Append(" playing " + string.Join(",", animation.Cast<AnimationState>().Where(s => s.enabled).Select(s => s.name)));
            var off = component is Behaviour behaviour && !behaviour.enabled ? " (disabled)" : "";
            Console.WriteLine($"  {component.GetType().Name}{off}:{string.Concat(values)}");
        }
    }

    static string Text(object value) =>
        value is Material material ? "offset " + material.mainTextureOffset :
        value is Object o ? (o ? o.name : "null") : Convert.ToString(value, CultureInfo.InvariantCulture) ?? "null";
}
