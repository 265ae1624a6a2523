// The start: does Unity's part for the map scene. It lays out the scene's objects, lets the stand-in
// engine run Awake and Start, and calls the public methods named on the command line, as the game's
// buttons do. Arguments name=value set Configure's public fields before the scene starts.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Console host that builds the map scene and then runs each call named on the command line,
/// printing the saved state after every one.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        // Arguments holding '=' are settings and everything else is a call, so settings are
        // applied before any call runs.
        LoadMapScene(args.Where(arg => arg.Contains('=')).ToArray());
        foreach (string call in args.Where(arg => !arg.Contains('=')))
        {
            // A call is "Type.Method", e.g. "AdsManager.AdsOnGameSuccess"; "x" or "a.b.c" gives no
            // method and is reported as unknown.
            string[] names = call.Split('.');
            // Looks the type up in the game's assembly by full name, so only types outside any
            // namespace match a bare name.
            Type type = typeof(AdsManager).Assembly.GetType(names[0]);
            // Only public methods with no parameters match, static or instance alike.
            MethodInfo method = names.Length == 2 && type != null ? type.GetMethod(names[1], Type.EmptyTypes) : null;
            if (method == null)
            {
                Console.WriteLine("unknown: " + call);
                continue;
            }
            // Static methods run without a target; instance methods run on the first live
            // component of that type.
            method.Invoke(method.IsStatic ? null : UnityEngine.Object.FindObjectOfType(type), null);
            // Lives are read straight from PlayerPrefs under Life.LIFE_KEY, since Life keeps no
            // field of its own.
            Console.WriteLine(call + " -> coins " + GameData.instance.GetPlayerCoin() + ", lives " + PlayerPrefs.GetInt(Life.LIFE_KEY)
                + ", moves " + Board.instance.moves + ", begin five moves " + GameData.instance.GetBeginFiveMoves()
                + ", rainbow " + GameData.instance.GetRainbowBreaker() + ", bomb " + GameData.instance.GetBeginBombBreaker()
                + ", videos today " + FestivalTaskHelper.instance.GetDailyWatchVideoAdsTimes());
        }
    }

    /// <summary>
    /// Lays out the map scene's objects under the names the code finds them by; MapAds comes last,
    /// so that its Start finds the rest.
    /// </summary>
    public static void LoadMapScene(params string[] settings)
    {
        // AddComponent runs Awake and Start at once, so Configure is created first and its fields
        // are set before any later component starts and reads them.
        Configure configure = new GameObject("Configure").AddComponent<Configure>();
        foreach (string setting in settings)
        {
            // Splitting into at most two parts keeps any further '=' in the value:
            // "gameADQuit=a=b" sets "a=b".
            string[] pair = setting.Split('=', 2);
            // GetField with no flags finds only public fields, so a private or misspelled name is
            // reported as unknown.
            FieldInfo field = typeof(Configure).GetField(pair[0]);
            if (field == null)
            {
                Console.WriteLine("unknown: " + setting);
                continue;
            }
            // Convert.ChangeType parses the text into the field's type, e.g. "false" into a bool.
            field.SetValue(configure, Convert.ChangeType(pair[1], field.FieldType));
        }
        new GameObject("AdsManager").AddComponent<AdsManager>();
        GameObject map = new GameObject("MapScene");
        map.AddComponent<MapScene>().coinAmountLabel = Child(map, "CoinAmount").AddComponent<Text>();
        // "Free Coin" carries only its Transform; it is found by name, and hiding it makes
        // GameObject.Find return null.
        Child(new GameObject("InappGameStore"), "Free Coin");
        new GameObject("LifeBar").AddComponent<Life>();
        GameObject audio = new GameObject("AudioManager");
        audio.AddComponent<AudioSource>();
        audio.AddComponent<AudioManager>().coinPayClip = new AudioClip { name = "coin_pay" };
        new GameObject("BackgroundMusic").AddComponent<AudioSource>();
        new GameObject("Board").AddComponent<Board>();
        new GameObject("OguryAds").AddComponent<OguryAds>();
        new GameObject("WheelPopup(Clone)").AddComponent<UIWheelPopup>();
        GameObject festival = new GameObject("FestivalTaskPopup(Clone)");
        festival.AddComponent<UIFestivalTaskPopup>().watchVideoTimesLabel = Child(festival, "Times").AddComponent<Text>();
        GameObject level = new GameObject("LevelPopup(Clone)");
        UILevelPopup levelPopup = level.AddComponent<UILevelPopup>();
        levelPopup.number1 = Child(level, "Number1").AddComponent<Text>();
        levelPopup.number2 = Child(level, "Number2").AddComponent<Text>();
        levelPopup.number3 = Child(level, "Number3").AddComponent<Text>();
        levelPopup.add1 = Child(level, "Add1");
        levelPopup.add2 = Child(level, "Add2");
        levelPopup.add3 = Child(level, "Add3");
        levelPopup.watchVideoButton = Child(level, "WatchVideo");
        new GameObject("WinPopup(Clone)").AddComponent<UIWinPopup>();
        new GameObject("WatchVideoButton").AddComponent<UIWatchVideo>();
        new GameObject("WatchVideoToPlus5").AddComponent<UIWatchVideoToPlus5>();
        new GameObject("LosePopup(Clone)").AddComponent<UILosePopup>();
        new GameObject("ChallengeLosePopup(Clone)").AddComponent<UIChallengeLosePopup>();
        new GameObject("MapAds").AddComponent<MapAds>();
    }

    /// <summary>
    /// Parenting the new object means Transform.Find on the parent reaches it, and deactivating the
    /// parent hides it from GameObject.Find.
    /// </summary>
    static GameObject Child(GameObject parent, string name)
    {
        GameObject child = new GameObject(name);
        child.transform.SetParent(parent.transform);
        return child;
    }
}
