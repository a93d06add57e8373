// The start: does Unity's part for the scripts of src/. It registers the build list, builds each scene from
// the real scripts (plain objects, no art) and plays it from commands typed on standard input.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// The assembly that holds the game's scripts; Member looks up the TYPE part of "click" and
    /// "set" commands in it, so only the game's own types can be named.
    /// </summary>
    static readonly Assembly game = typeof(GAMEStates).Assembly;

    /// <summary>MenuScene, Level1 to Level30 at build indexes 1 to 30, then LevelsScene.</summary>
    public static void Register() =>
        Engine.Register(Enumerable.Range(1, 30).Select(n => ("Level" + n, (Action)Level))
            .Prepend(("MenuScene", () => Menu(false))).Append(("LevelsScene", () => Menu(true))).ToArray());

    /// <summary>
    /// Tag, parent and active state are set as the object is made. A child made with active true
    /// under an inactive parent is still inactive in the hierarchy, so it gets no frames until that
    /// parent is switched on.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, bool active = true, string tag = "Untagged")
    {
        var made = new GameObject(name) { tag = tag };
        // With no parent, parent?.transform is null, so the object stays at the root of the scene.
        made.transform.parent = parent?.transform;
        made.SetActive(active);
        return made;
    }

    static GameObject Place(GameObject made, float x, float y, float z)
    {
        made.transform.position = new Vector3(x, y, z);
        return made;
    }

    /// <summary>
    /// Engine.Contacts reports a pair of overlapping boxes only when at least one side has a
    /// Rigidbody. Passing rigidbody true adds a kinematic one, so a box can be reported even when
    /// it meets another box that has none.
    /// </summary>
    static BoxCollider Box(GameObject made, bool isTrigger, bool rigidbody = false)
    {
        if (rigidbody) made.AddComponent<Rigidbody>().isKinematic = true;
        var box = made.AddComponent<BoxCollider>();
        box.isTrigger = isTrigger;
        return box;
    }

    /// <summary>MenuScene opens on the menu, LevelsScene on level select; one layout.</summary>
    static void Menu(bool levelSelect)
    {
        // In MenuScene the canvas and menu camera start active and Uiroot does not; LevelsScene
        // reverses this, so level select shows first. Both scenes share this one layout.
        var canvas = Make("MenuCanvas", active: !levelSelect);
        var menuCam = Make("MenuCamera", active: !levelSelect);
        menuCam.AddComponent<Camera>();
        // The horse selection starts hidden in both scenes, so its cameras and scripts get no
        // frames until something activates it.
        var selection = Make("Selection", active: false);
        var uiroot = Make("Uiroot", active: levelSelect);
        var menu = canvas.AddComponent<MenuSceneScript>();
        (menu.MenuScene, menu.dragonSlection, menu.Uiroot, menu.Cam1) = (canvas, selection, uiroot, menuCam);

        var selectionCam = Place(Make("SelectionCamera", selection), 0, 2, 0);
        selectionCam.AddComponent<Camera>();
        var smooth = selectionCam.AddComponent<SmoothCam>();
        smooth.Reset();
        // Horse n sits at x = 5n − 12.5, which puts the four at −7.5, −2.5, 2.5 and 7.5, all at z
        // 10. They are 5 apart and centred on the selection camera's x of 0.
        smooth.selectAnimal = Enumerable.Range(1, 4).Select(n => Place(Make("Horse" + n, selection), 5 * n - 12.5f, 0, 10)).ToArray();
        (smooth.dragon1, smooth.d2, smooth.d3, smooth.d4) = (Make("dragon1", selection), Make("d2", selection), Make("d3", selection), Make("d4", selection));
        var texture = selectionCam.AddComponent<TexcherChange>();
        texture.dragonMat = new Material { name = "HorseMaterial" };
        // Index k holds the texture named Horse(k+1)Texture, so the array order matches the horses
        // above.
        texture.Dragons = Enumerable.Range(1, 4).Select(n => new Texture { name = "Horse" + n + "Texture" }).ToArray();

        var select = Make("LevelsScript", uiroot);
        var levels = select.AddComponent<LevelsScript>();
        // Only the first sub-level page is visible at start, and only in LevelsScene; pages 2 and
        // 3 start hidden.
        levels.SUBLVL1 = Make("SubLevels1", select, levelSelect);
        levels.SUBLVL2 = Make("SubLevels2", select, false);
        levels.SBLEVL3 = Make("SubLevels3", select, false);
        Make("loading", select, false);
        var locks = Make("Levels", select);
        // Thirty-two lock objects, Lock0 to Lock31; array index n holds Lock n.
        levels.levels = Enumerable.Range(0, 32).Select(n => Make("Lock" + n, locks)).ToArray();
        // The mode chooser is visible only when the scene opens on the menu.
        levels.LevelsMode = Make("LevelsMode", select, !levelSelect);
        levels.AddPanel = Make("AddPanel", select, false);
        levels.st = Make("st", select);
        (levels.nd, levels.rd, levels.three, levels.four) = (Make("nd", select, false), Make("rd", select, false), Make("three", select, false), Make("four", select, false));
        levels.Panel = Make("Panel", select);
        (levels.maincam, levels.MainMenuCanvas, levels.Uiroot) = (menuCam, canvas, uiroot);

        var fadePanel = Make("FadePanel");
        // The fade script's MyMenuGroup is the UIPanel on its own object, so it works on that
        // panel's alpha.
        fadePanel.AddComponent<fade>().MyMenuGroup = fadePanel.AddComponent<UIPanel>();
        var tap = Make("TapSprite");
        tap.AddComponent<fadeInOut>().sprite = tap.AddComponent<UISprite>();
    }

    /// <summary>One track for all thirty levels, along +z: checkpoints, a hurdle at 12, a hazard beside, the finish at 25.</summary>
    static void Level()
    {
        var holder = Make("GameStates");
        var states = holder.AddComponent<GAMEStates>();
        holder.AddComponent<GamePlayButtons>();
        (states.Canvasbtn, states.butttons) = (Make("CanvasButtons"), Make("Buttons"));
        (states.failed, states.pause, states.loading) = (Make("FailedPanel", active: false), Make("PausePanel", active: false), Make("Loading", active: false));
        states.complete = Make("CompletePanel", active: false);
        // The camera for the level-complete view is a child of the hidden CompletePanel and sits
        // at z 25, level with the finish, so it stays inactive until that panel is shown.
        Place(Make("CompleteCamera", states.complete), 0, 3, 25).AddComponent<ComPleteCamLerp>();
        states.SmoythCam = Make("SmoothCamera");
        var view = states.SmoythCam.AddComponent<Camera>();
        states.frntCam = Place(Make("FrontCamera", active: false), 0, 2, 4);
        states.frntCam.AddComponent<Camera>();

        // The finish is a trigger box tagged "Complete" at z 25. A rider reaching it gets
        // OnTriggerEnter rather than OnCollisionEnter.
        var finish = Place(Make("CompletePoint", tag: "Complete"), 0, 0, 25);
        Box(finish, true);
        // Checkpoints are trigger boxes at z 5, 10, 15 and 20.
        var cylinders = Enumerable.Range(1, 4).Select(n => Place(Make("Cylinder" + n), 0, 0, 5 * n)).ToArray();
        foreach (var cylinder in cylinders) Box(cylinder, true);
        // Arrow n sits at y 3, z 5n − 4 (z 1, 6, 11, 16, 21), which is 4 units short of what it
        // points at. Only arrow1 starts active.
        var arrows = Enumerable.Range(1, 5).Select(n => Place(Make("arrow" + n, active: n == 1), 0, 3, 5 * n - 4)).ToArray();
        // Arrows 1 to 4 point at the four cylinders; arrow5 (index 4) points at the finish.
        for (int n = 0; n < 5; n++) arrows[n].AddComponent<Arrow>().points = n < 4 ? cylinders[n].transform : finish.transform;
        var hurdle = Place(Make("Hurdle", tag: "Hardel"), 0, 0, 12);
        Box(hurdle, true);
        // Place sets world positions, so the pipes end up at x −1 and +1, y 1, z 12 whatever the
        // hurdle's own position is.
        var pipes = new[] { Place(Make("Pipe1", hurdle), -1, 1, 12), Place(Make("Pipe2", hurdle), 1, 1, 12) };
        // Each pipe gets a kinematic Rigidbody, so it is reported against any box it overlaps, not
        // only against a rider.
        foreach (var pipe in pipes) Box(pipe, true, true);
        // The hazard is solid, not a trigger, so a rider meeting it gets OnCollisionEnter. It sits
        // at x 5, off the track at x 0, so a rider reaches it only by moving sideways.
        Box(Place(Make("Hazard", tag: "destroy"), 5, 0, 10), false);
        // Jump point n is at z 12 + 40(n − 1): 12, 52, and so on up to 412. Only the first lies
        // before the finish; it is level with the hurdle.
        var jumps = Enumerable.Range(1, 11).Select(n => Place(Make("JumpPoint" + n), 0, 0, 12 + 40 * (n - 1)).transform).ToArray();
        var bar = Make("HealthBar");

        var prefs = Make("PlayerPrefs");
        var mounts = prefs.AddComponent<PlayerPrefsf>();
        var next = prefs.AddComponent<PlayerPrefsfget>();
        (next.next1, next.next2, next.next3, next.next4) = (Make("next1", active: false), Make("next2", active: false), Make("next3", active: false), Make("next4", active: false));
        // Five riders, p1 to p5, each carrying the same scripts, its own camera and one
        // RayAmuneHorse variant. Only p1 and cam1 start active.
        var riders = new GameObject[5];
        var cams = new GameObject[5];
        for (int n = 0; n < 5; n++)
        {
            var rider = riders[n] = Make("p" + (n + 1), active: n == 0);
            // The rider's 1×2×2 box is solid and gets a non-kinematic Rigidbody on the next line.
            // That Rigidbody lets Contacts report the rider against the finish, checkpoints and
            // hazard, none of which has a Rigidbody of its own.
            Box(rider, false).size = new Vector3(1, 2, 2);
            rider.AddComponent<Rigidbody>();
            var point = rider.AddComponent<CompletePoint>();
            point.states = states;
            (point.arrow1, point.arrow2, point.arrow3, point.arrow4, point.arrow5) = (arrows[0], arrows[1], arrows[2], arrows[3], arrows[4]);
            rider.AddComponent<dESTRIOY>().states = states;
            // Disabled behaviours are skipped by Engine.Live, so Arcade gets no Awake, Start or
            // Update until something enables it.
            rider.AddComponent<Arcade>().enabled = false;
            rider.AddComponent<NewBehaviourScript1>();
            var jump = rider.AddComponent<JumpPointTrigger>();
            jump.anim = rider.AddComponent<Animation>();
            (jump.jumpdistance1, jump.jumpdistance2, jump.jumpdistance3, jump.jumpdistance4, jump.jumpdistance5, jump.jumpdistance6) = (jumps[0], jumps[1], jumps[2], jumps[3], jumps[4], jumps[5]);
            (jump.jumpdistance7, jump.jumpdistance8, jump.jumpdistance9, jump.jumpdistance10, jump.jumpdistance11) = (jumps[6], jumps[7], jumps[8], jumps[9], jumps[10]);
            jump.CompletePoint = finish.transform;
            rider.AddComponent<HorseHrdelTrigger>().pipes = pipes;
            rider.AddComponent<SpeedControler>();
            var health = rider.AddComponent<playerSpeed>();
            (health.states, health.helthtxt) = (states, bar.transform);
            // Rider index n gets RayAmuneHorse(n+1). The result is thrown away; the Component cast
            // gives the switch arms one common type.
            _ = n switch
            {
                0 => rider.AddComponent<RayAmuneHorse1>(),
                1 => rider.AddComponent<RayAmuneHorse2>(),
                2 => rider.AddComponent<RayAmuneHorse3>(),
                3 => rider.AddComponent<RayAmuneHorse4>(),
                _ => (Component)rider.AddComponent<RayAmuneHorse5>(),
            };
            // Each follow camera is a child of SmoothCamera at (0, 2, −3) and follows its own
            // rider. Only cam1 starts active.
            var cam = cams[n] = Place(Make("cam" + (n + 1), states.SmoythCam, n == 0), 0, 2, -3);
            cam.AddComponent<Camera>();
            var follow = cam.AddComponent<SmoothCam1>();
            follow.Reset();
            follow.target = rider.transform;
        }
        (mounts.p1, mounts.p2, mounts.p3, mounts.p4, mounts.p5) = (riders[0], riders[1], riders[2], riders[3], riders[4]);
        (mounts.cam1, mounts.cam2, mounts.cam3, mounts.cam4, mounts.cam5) = (cams[0], cams[1], cams[2], cams[3], cams[4]);
        // The front camera follows p1 only.
        states.frntCam.AddComponent<cammove>().target = riders[0].transform;

        var touch = Make("TouchSpawner").AddComponent<TouchPhase2>();
        (touch.myCam, touch.projectile) = (view, Place(Make("Projectile"), 0, -50, 0));
        var sprite = Make("FadeSprite");
        sprite.AddComponent<SpriteRenderer>();
        sprite.AddComponent<fagde>();
    }

    public static void Main()
    {
        // Console output goes through Collapsed, so a line printed every frame shows once with a
        // count.
        Console.SetOut(new Collapsed(Console.Out));
        Register();
        Engine.Load("MenuScene");
        Console.WriteLine("scene " + Application.loadedLevelName);
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            try
            {
                // Follow returns false for an unknown command or a wrong word count. A bad number,
                // an unknown key name, or an unknown object in "move" or "show" throws, and the
                // exception is reported instead.
                if (!Follow(words)) Console.WriteLine("can't follow: " + line);
            }
            catch (Exception e)
            {
                Console.WriteLine("can't follow: " + line + " (" + e.Message + ")");
            }
            // Flushing prints any pending repeat count before the next command's output.
            Console.Out.Flush();
        }
        Console.Out.Flush();
    }

    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    static bool Follow(string[] words)
    {
        // The command name and the word count are matched together. "frames" without a number
        // falls through to false.
        switch (words[0], words.Length)
        {
            // "key NAME [N]" holds the key for N frames (default 1), then releases it and runs one
            // more frame. With "key Escape", frame 1 sees GetKeyDown, and the extra frame sees
            // GetKeyUp.
            case ("key", 2 or 3):
                // Key names are matched case-insensitively, so "escape" works.
                var key = Enum.Parse<KeyCode>(words[1], true);
                Engine.Hold(key);
                Frames(words.Length == 3 ? int.Parse(words[2]) : 1);
                Engine.Release(key);
                Frames(1);
                return true;
            case ("touch", 3):
                // The touch is only queued and is visible during the next frame alone. No frame
                // runs here, so a "frames" command has to follow.
                Engine.Touch(Number(words[1]), Number(words[2]));
                return true;
            case ("click", 2):
                // "click TYPE.METHOD" calls a public method with no arguments. A static method is
                // called directly; an instance method runs on the first matching component among
                // the active objects.
                var (type, name) = Member(words[1]);
                var method = type?.GetMethod(name);
                if (method == null) return false;
                method.Invoke(method.IsStatic ? null : Active(type), null);
                return true;
            case ("set", 3):
                var (owner, fieldName) = Member(words[1]);
                var field = owner?.GetField(fieldName);
                if (field == null) return false;
                // The word is converted to the field's type with invariant culture, so "set
                // Type.field 1.5" stores 1.5 into a float field.
                field.SetValue(field.IsStatic ? null : Active(owner), Convert.ChangeType(words[2], field.FieldType, CultureInfo.InvariantCulture));
                return true;
            case ("move", 5):
                // Find also matches inactive objects; an unknown name throws here.
                Engine.Find(words[1]).transform.position = new Vector3(Number(words[2]), Number(words[3]), Number(words[4]));
                return true;
            case ("frames", 2):
                Frames(int.Parse(words[1]));
                return true;
            case ("show", 1):
                Console.WriteLine(string.Join(" ", Engine.Objects.Where(o => o.activeInHierarchy).Select(o => o.name)));
                return true;
            case ("show", 2):
                Show(Engine.Find(words[1]));
                return true;
            case ("prefs", 1):
                Console.WriteLine(string.Join(" ", Engine.Prefs.Select(p => p.Key + "=" + p.Value)));
                return true;
        }
        return false;
    }

    /// <summary>
    /// Frames run one at a time so that a scene change is reported at the frame it happens. The
    /// loop stops early once Application.Quit has been called.
    /// </summary>
    static void Frames(int count)
    {
        for (int n = 0; n < count && !Engine.quit; n++)
        {
            // Load clears every object before the new scene is built, so a different first object
            // marks a load. A scene with no objects reads as null.
            var scene = Engine.Objects.FirstOrDefault();
            Engine.Frame();
            Loaded(scene);
        }
    }

    static void Loaded(GameObject before)
    {
        if (Engine.Objects.FirstOrDefault() != before) Console.WriteLine("scene " + Application.loadedLevelName);
    }

    /// <summary>TYPE.MEMBER: the type of the game's assembly and the member's name.</summary>
    static (Type, string) Member(string name)
    {
        // The last dot splits off the member, so "A.B.C.M" looks up type "A.B.C" and member "M".
        // With no dot, or an unknown type, Follow gets null and returns false.
        int dot = name.LastIndexOf('.');
        return dot < 0 ? (null, null) : (game.GetType(name[..dot]), name[(dot + 1)..]);
    }

    /// <summary>
    /// The first component, in Engine order on active objects, that is of the type or derives from
    /// it. Having none throws, and Main reports that.
    /// </summary>
    static Component Active(Type type) =>
        Engine.Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<Component>())
            .FirstOrDefault(type.IsInstanceOfType) ?? throw new InvalidOperationException("no active " + type.Name);

    static void Show(GameObject shown)
    {
        Console.WriteLine(shown.name + (shown.activeInHierarchy ? " active" : " inactive") + " at " + shown.transform.position);
        // Lists each component with its public instance and static fields.
        foreach (var component in shown.GetComponents<Component>())
            Console.WriteLine("  " + component.GetType().Name + string.Concat(component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
                .Select(f => " " + f.Name + "=" + Text(f.GetValue(f.IsStatic ? null : component)))));
    }

    /// <summary>
    /// Unity objects print by name and collections print element by element. String is excluded
    /// from the collection case because it is itself enumerable. Numbers use invariant culture;
    /// Vector3 falls to its own ToString.
    /// </summary>
    static string Text(object value) => value switch
    {
        null => "null",
        UnityEngine.Object named => named.name,
        IEnumerable many and not string => "[" + string.Join(", ", many.Cast<object>().Select(Text)) + "]",
        IFormattable number => number.ToString(null, CultureInfo.InvariantCulture),
        _ => value.ToString(),
    };
}

/// <summary>Counts a line that repeats the one before instead of writing it again, as a console's collapse does.</summary>
sealed class Collapsed : TextWriter
{
    /// <summary>
    /// The writer that lines actually go to.
    /// </summary>
    readonly TextWriter to;
    /// <summary>
    /// last is the most recent line written; repeats counts the identical lines held back since
    /// then.
    /// </summary>
    string last;
    int repeats;

    public Collapsed(TextWriter to) => this.to = to;
    public override Encoding Encoding => to.Encoding;

    public override void WriteLine(string value)
    {
        if (value == last)
        {
            repeats++;
            return;
        }
        // The pending count goes out first, so "a", "a", "a", "b" prints as "a", "  (the same 2
        // more times)", "b".
        Flush();
        to.WriteLine(last = value);
    }

    public override void Flush()
    {
        if (repeats > 0) to.WriteLine("  (the same " + repeats + " more times)");
        // Only the count resets and last is kept, so the same line repeated after a flush is
        // counted again instead of being written.
        repeats = 0;
        to.Flush();
    }
}
