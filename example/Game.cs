/*
 * Runs the scripts of src/ as a text game: Load builds a scene's objects, hands them to the
 * scene's script and sends Start; Do turns one input line into a prefs write, an Escape press, a
 * public method call or a collision; Screen reads the objects back as one line. A scene asked for
 * through SceneManager or Application is loaded only once the action that asked has finished, so
 * scene changes happen between actions.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Does the engine's part for the scripts: builds each scene's objects in code, wakes them, and
/// passes on the user's actions, one a line.
/// </summary>
public class Game
{
    // The build list: a scene asked for by build index is the name at that index.
    private static readonly string[] buildScenes = { "", "MainMenu", "LevelsMenu", "Gameplay" };

    /// <summary>
    /// Do accepts hit actions only while this is Gameplay, and Screen picks its report by it.
    /// </summary>
    public string scene;
    private MonoBehaviour script;
    private GameObject quitpanel;
    private GameObject gameoneadd;
    private GameObject purchaseButton;
    /// <summary>
    /// Screen reads lock i as level i + 2, open while the lock is hidden.
    /// </summary>
    private GameObject[] locks;

    public Game()
    {
        Load("MainMenu");
    }

    private void Load(string name)
    {
        scene = name;
        GameObject holder = new GameObject();
        purchaseButton = new GameObject();
        InappPurchases inapp = new GameObject().AddComponent<InappPurchases>();
        inapp.inapp = new[] { purchaseButton };
        if (name == "MainMenu")
        {
            Mainmenu menu = holder.AddComponent<Mainmenu>();
            menu.inapp = inapp;
            // These fields are set after AddComponent has already run Awake, so only Start, sent
            // at the end, sees them; the quit panel begins hidden.
            menu.quitpanel = quitpanel = new GameObject();
            menu.gameoneadd = gameoneadd = new GameObject();
            quitpanel.SetActive(false);
            script = menu;
        }
        else if (name == "LevelsMenu")
        {
            Levelsslection levels = holder.AddComponent<Levelsslection>();
            levels.inapp = inapp;
            // Nineteen locks cover levels 2 to 20, and level 1 has none; the field is private, so
            // it is set through reflection.
            locks = Enumerable.Range(0, 19).Select(i => new GameObject()).ToArray();
            typeof(Levelsslection).GetField("LockedeBtn", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(levels, locks);
            script = levels;
        }
        else
        {
            script = holder.AddComponent<collision>();
        }
        holder.SendMessage("Start");
    }

    public void Do(string action)
    {
        string[] words = action.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // GetMethod without binding flags finds public methods only, and only a click action uses
        // the handler.
        MethodInfo handler = words.Length > 1 ? script.GetType().GetMethod(words[1]) : null;
        if (words.Length == 3 && words[0] == "set" && int.TryParse(words[2], out int value))
        {
            PlayerPrefs.SetInt(words[1], value);
        }
        else if (words.Length == 1 && words[0] == "escape")
        {
            Input.Press(KeyCode.Escape, () => script.gameObject.SendMessage("Update"));
        }
        else if (words.Length > 1 && words[0] == "click" && handler != null
            && handler.GetParameters().Length == words.Length - 2)
        {
            // Words after the method name are passed as strings, so click ButtonClick 6 passes
            // "6".
            handler.Invoke(script, words.Skip(2).ToArray());
        }
        else if (words.Length == 2 && words[0] == "hit" && scene == "Gameplay")
        {
            script.gameObject.SendMessage("OnCollisionEnter", new Collision(new GameObject { tag = words[1] }));
        }
        else
        {
            Console.WriteLine("no such action in " + scene + ": " + action);
        }
        if (SceneManager.asked != null)
        {
            string asked = SceneManager.asked;
            SceneManager.asked = null;
            // The request is cleared before loading, so a scene asked for by the new scene's Start
            // waits until after the next action; a build index such as 3 from LoadLevel(3) maps to
            // Gameplay.
            Load(int.TryParse(asked, out int index) ? buildScenes[index] : asked);
        }
    }

    // One line of what the screen shows.
    public string Screen()
    {
        if (scene == "MainMenu")
        {
            return "main menu: quit panel " + Shown(quitpanel) + ", promotion " + Shown(gameoneadd)
                + ", remove-ads button " + Shown(purchaseButton) + ", timeScale " + Time.timeScale
                + ", volume " + AudioListener.volume;
        }
        if (scene == "LevelsMenu")
        {
            // Lock 0 is level 2, so hidden locks 0 to 4 give open levels 2 to 6, and level 1 is
            // always listed first.
            var open = Enumerable.Range(0, locks.Length).Where(i => !locks[i].activeSelf).Select(i => i + 2);
            return "level select: open levels " + string.Join(" ", open.Prepend(1))
                + ", unlock-all button " + Shown(purchaseButton);
        }
        return "gameplay: level " + Levelsslection.LevelSelected;
    }

    private static string Shown(GameObject item)
    {
        return item.activeSelf ? "shown" : "hidden";
    }
}
