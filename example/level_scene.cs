/*
 * Builds each level's scene in code, after Register hands SceneManager one builder per build
 * index. Build makes a Canvas root holding the level script and helper components, with a Desktop
 * under it that holds the icons, the windows, the clock and the task list. The terminal, login
 * panel, end screens, black screen, the hidden Prefabs holder and the Moments object sit beside
 * the Desktop under the canvas. Small helpers create each object under its parent and turn objects
 * into buttons. Objects that later components need, such as the shell, the login panel, the end
 * screens and the downloaded image, are built before the components that take them.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds a level's scene in code, the objects and wiring that the lost Unity scene held, for all
/// four levels. Pictures and sounds are blank placeholders.
/// </summary>
public static class level_scene
{
    public const string bank_username = "tux";
    public const string bank_password = "penguin";

    /// <summary>
    /// Build indexes 0 to 3 are levels 1 to 4.
    /// </summary>
    public static void Register()
    {
        foreach (int level in new[] { 1, 2, 3, 4 })
        {
            // Each pass of the foreach gets a fresh level variable, so every lambda keeps its own
            // value: index 2 builds level 3, not level 4.
            SceneManager.Register(level - 1, () => Build(level));
        }
    }

    static void Build(int level)
    {
        var canvas = new GameObject("Canvas");
        var root = canvas.transform;
        // Any level other than 1 to 3 gets level_4_script, but Register only passes 1 to 4.
        switch (level)
        {
            case 1: canvas.AddComponent<level_1_script>(); break;
            case 2: canvas.AddComponent<level_2_script>(); break;
            case 3: canvas.AddComponent<level_3_script>(); break;
            default: canvas.AddComponent<level_4_script>(); break;
        }
        canvas.AddComponent<instance_creator>();
        canvas.AddComponent<key_bind_changer>();
        var desktop_object = Make("Desktop", root);
        var desktop = desktop_object.AddComponent<Desktop>();
        desktop.runningApplications = new List<GameObject>();
        // top is the Desktop's transform: icons, windows, the clock and the task list hang under
        // it, while terminal, login and the end screens are siblings of the Desktop under the
        // canvas.
        var top = desktop_object.transform;

        // Made inactive, so the terminal starts hidden; terminalWindow points back at the
        // terminal's own object.
        var terminal_object = Make("Terminal", root, false);
        var shell = terminal_object.AddComponent<terminal>();
        shell.inputField = Field("Command", terminal_object.transform);
        shell.outputField = Text("Output", terminal_object.transform, "");
        shell.terminalWindow = terminal_object;

        var login_object = Make("LoginPanel", root, false);
        var sign_in = login_object.AddComponent<login>();
        sign_in.username_field = Field("User", login_object.transform);
        sign_in.password_field = Field("Pass", login_object.transform);
        sign_in.error_text = Text("Error", login_object.transform, "");
        // Both buttons are children of the panel and call the login component that holds the user,
        // pass and error fields above.
        Click(Make("SignUp", login_object.transform), sign_in.Signup);
        Click(Make("LogIn", login_object.transform), sign_in.Login);

        // Only LevelSuccess gets a Next button. Success is handed to task_manager and failed to
        // the stress meter further down.
        var success = LevelOver("LevelSuccess", root, true);
        var failed = LevelOver("LevelFailed", root, false);
        var black_screen = Make("BlackScreen", root, false);
        black_screen.AddComponent<Image>();

        // Prefabs is inactive, so the bar icon and the downloaded image under it stay hidden while
        // desktop.baricon and download.icon refer to them.
        var prefabs = Make("Prefabs", root, false);
        var bar_icon = Make("BarIcon", prefabs.transform);
        bar_icon.AddComponent<Image>();
        Click(bar_icon, bar_icon.AddComponent<baricon>().OnClick);
        // The name passed to Icon is null, so the desktop_icon's Name stays null. Only the object
        // is renamed to DownloadedImage afterwards.
        var downloaded = Icon(null, prefabs.transform, "image_file");
        downloaded.name = "DownloadedImage";
        var downloaded_image = downloaded.AddComponent<image_icon>();
        Click(downloaded, downloaded_image.OnClick);
        desktop.baricon = bar_icon;

        var browser_icon_object = Icon("Browser", top, "browser_logo");
        Click(browser_icon_object, browser_icon_object.AddComponent<browser_icon>().StartBrowser);
        var downloads = Icon("Downloads", top, "folder_logo");
        var folder = downloads.AddComponent<folder_icon>();
        folder.files_in_folder = new List<desktop_icon>();
        Click(downloads, folder.OpenFolder);
        var settings_icon_object = Icon("Settings", top, "settings_logo");
        Click(settings_icon_object, settings_icon_object.AddComponent<settings_icon>().StartSettingsApp);
        var mole_icon = Icon("Whack-a-mole", top, "mole_logo");
        Click(mole_icon, mole_icon.AddComponent<whack_a_mole_icon>().OnClick);
        var music = Icon("Music", top, "music_logo");
        var song = music.AddComponent<audio_icon>();
        // Icon already added the desktop_icon, so GetComponent returns that same one.
        song.icon = music.GetComponent<desktop_icon>();
        // Like every sprite here, the song is a blank asset that carries only a name.
        song.song = new AudioClip { name = "song" };
        Click(music, song.ShowAudioApp);
        var install = Icon("Install", top, "install_logo");
        Click(install, install.AddComponent<install_icon>().StartInstallationProgram);
        // Only the README is flagged through is_task_open; both files get the same two click
        // handlers.
        TextFile("README.please", top, "Welcome to Linux. Finish your tasks before the stress gets too much.", true);
        TextFile("NewText.txt", top, "Wow, Linux is the best.", false);

        // Window makes each application window inactive, so every window here starts hidden until
        // something activates it.
        var browser_window = Window("BrowserWindow", top);
        var web = browser_window.AddComponent<browser>();
        var pages = browser_window.transform;
        // The address bar and Go button are children of the browser window itself, siblings of the
        // pages rather than part of one.
        var address = Field("AddressBar", pages);
        var go = Make("Go", pages).AddComponent<browser_search_page>();
        go.input = address;
        Click(go.gameObject, go.OnClick);
        // Page makes a text object whose text is its own name.
        web.homePage = Page("HomePage", pages);
        web.homePage.AddComponent<browser_home>();
        web.erorPage = Page("ErrorPage", pages);
        web.DownloadPage = Page("DownloadPage", pages);
        // The download button gets the hidden DownloadedImage's image_icon, a named sprite, the
        // file name pengin.png and a TMP_Text label on its own object.
        var download = Make("Download", web.DownloadPage.transform).AddComponent<download_button>();
        download.icon = downloaded_image;
        download.image = new Sprite { name = "pengin" };
        download.Name = "pengin.png";
        download.text = download.gameObject.AddComponent<TMP_Text>();
        download.text.text = "Download";
        Click(download.gameObject, download.OnClick);
        web.EmailPage = Page("EmailPage", pages);
        var send = Make("Send", web.EmailPage.transform).AddComponent<sent_mail_btn>();
        send.to = Field("To", web.EmailPage.transform);
        send.subject = Field("Subject", web.EmailPage.transform);
        send.body = Field("Body", web.EmailPage.transform);
        Click(send.gameObject, send.OnClick);
        web.BankLoginPage = Page("BankLoginPage", pages);
        var bank = Make("LogIn", web.BankLoginPage.transform).AddComponent<login_to_bank_button>();
        // The bank button gets the class constants in its username and password fields, next to
        // the two input fields and the error text it is wired to.
        bank.username = bank_username;
        bank.password = bank_password;
        bank.usernameInput = Field("Username", web.BankLoginPage.transform);
        bank.passwordInput = Field("Password", web.BankLoginPage.transform);
        bank.errorText = Text("BankError", web.BankLoginPage.transform, "");
        Click(bank.gameObject, bank.OnClick);
        web.BankPage = Page("BankPage", pages);

        var file_window = Window("FileBrowser", top);
        var files = file_window.AddComponent<file_browser>();
        files.files = new List<GameObject>();
        // Content is an active child of the hidden window, handed to file_browser as
        // content_container; the files list starts empty.
        files.content_container = Make("Content", file_window.transform);

        var viewer_window = Window("ImageViewer", top);
        viewer_window.AddComponent<image_viewer>().image_ui = Make("Picture", viewer_window.transform).AddComponent<Image>();

        var settings_window = Window("SettingsWindow", top);
        var options = settings_window.AddComponent<settings>();
        // The Downloads folder_icon given to settings is the same one the desktop icon opens, and
        // Choose on the wallpaper panel calls OpenDownloadsBrowser.
        options.downloads_folder = folder;
        var time_panel = Make("TimePanel", settings_window.transform);
        var keyboard_panel = Make("KeyboardPanel", settings_window.transform, false);
        var wallpaper_panel = Make("WallpaperPanel", settings_window.transform, false);
        // Only the time panel starts active, as both active_panel and default_panel. Each tab
        // button's lambda captures its own panel for SetPanel.
        options.active_panel = options.default_panel = time_panel;
        Click(Make("Time", settings_window.transform), () => options.SetPanel(time_panel));
        Click(Make("Keyboard", settings_window.transform), () => options.SetPanel(keyboard_panel));
        Click(Make("Wallpaper", settings_window.transform), () => options.SetPanel(wallpaper_panel));
        Click(Make("ResetTime", time_panel.transform), options.ResetTime);
        var reset_keys = Make("ResetKeys", keyboard_panel.transform);
        Click(reset_keys, reset_keys.AddComponent<reset_key_rebind>().OnClick);
        Click(Make("Choose", wallpaper_panel.transform), options.OpenDownloadsBrowser);

        var editor_window = Window("TextEditor", top);
        var editor = editor_window.AddComponent<text_program>();
        editor.to_write = Text("ToWrite", editor_window.transform, "");
        editor.player_input = Field("Input", editor_window.transform);
        // text_to_write_lines sits on the input field's own object, next to the TMP_InputField.
        editor.player_input.gameObject.AddComponent<text_to_write_lines>();
        var save = Make("Save", editor_window.transform);
        Click(save, save.AddComponent<text_save_program>().OnClick);

        var mole_window = Window("WhackAMole", top);
        mole_window.AddComponent<whack_a_mole_app>().login = login_object;
        var score = Text("Score", mole_window.transform, "Score: 0");
        // The six sprites are made once. All nine holes share them, along with the one hammer and
        // score text.
        Sprite windows_mole = new Sprite { name = "windows_mole" }, linux_mole = new Sprite { name = "linux_mole" },
            apple_mole = new Sprite { name = "apple_mole" }, default_mole = new Sprite { name = "mole_hole" },
            hammer_up = new Sprite { name = "hammer" }, hammer_down = new Sprite { name = "hammer_down" };
        var hammer = Make("Hammer", mole_window.transform);
        hammer.AddComponent<Image>().sprite = hammer_up;
        // The holes are named Mole1 to Mole9, and each has its own Image and button.
        for (int i = 1; i <= 9; i++)
        {
            var hole = Make("Mole" + i, mole_window.transform);
            hole.AddComponent<Image>();
            var mole = hole.AddComponent<whack_a_mole_btn>();
            mole.windowsMole = windows_mole;
            mole.linuxMole = linux_mole;
            mole.appleMole = apple_mole;
            mole.defaultMole = default_mole;
            mole.hammer = hammer;
            mole.hammerSprite = hammer_up;
            mole.hammerDwnSprite = hammer_down;
            mole.scoreText = score;
            Click(hole, mole.OnClick);
        }

        var music_window = Window("MusicPlayer", top);
        var player = music_window.AddComponent<audio_player>();
        // The AudioSource and Animator sit on the player window itself, not on a child.
        player.source = music_window.AddComponent<AudioSource>();
        player.progress_animator = music_window.AddComponent<Animator>();
        Click(Make("PlayPause", music_window.transform), player.ChangePause);

        var installer_window = Window("Installer", top);
        var installer = installer_window.AddComponent<install_app>();
        installer.clip = installer_window.AddComponent<Animation>();
        // The clip is blank, with its length set to 3 and a name.
        installer.clip.clip = new AnimationClip { name = "install", length = 3 };
        // The installer gets the same terminal and Desktop built above, so both must exist before
        // this point.
        installer.terminal = shell;
        installer.desktop = desktop;
        Click(Make("InstallButton", installer_window.transform), installer.StartAnimating);

        desktop.bottomBar = Make("BottomBar", top);
        var clock = Text("Clock", top, "");
        clock.gameObject.AddComponent<time_text>();
        var task_list = Make("TaskList", top);
        var tasks = Text("Tasks", task_list.transform, "");
        var manager = task_list.AddComponent<task_manager>();
        manager.tasksText = tasks;
        // The task manager gets the Tasks text under TaskList and the success screen.
        manager.level_success_screen = success;
        var hide_tasks = Make("HideTasks", top);
        var hide = hide_tasks.AddComponent<hide_tasks_btn>();
        // The hide button gets the Tasks text object, not its TaskList parent.
        hide.tasks = tasks.gameObject;
        Click(hide_tasks, hide.OnClick);
        // Level 4 has no stress meter, so nothing there holds the LevelFailed screen, although it
        // is still built.
        if (level < 4)
        {
            var meter = Make("StressMeter", top).AddComponent<stress_o_meter>();
            meter.stress_meter = Make("Meter", meter.transform).AddComponent<RectMask2D>();
            meter.meter_transform = meter.stress_meter.GetComponent<RectTransform>();
            // The meter starts with a 200 by 20 rect set straight on the Meter's RectTransform.
            meter.meter_transform.rect = new Rect(0, 0, 200, 20);
            meter.level_failed_screen = failed;
        }

        // Moments holds the level's scripted components, each given the object it acts on.
        // Keyboard_rebinder's tochange gets one pair, W with A, and the time shift is 1 hour 30
        // minutes.
        var moments = Make("Moments", root);
        // GetComponent finds the Desktop object's RectTransform, which is why the Desktop
        // component itself can be used here.
        moments.AddComponent<flip_screen>().desktop_transform = desktop.GetComponent<RectTransform>();
        moments.AddComponent<Keyboard_rebinder>().tochange.Add((KeyCode.W, KeyCode.A));
        moments.AddComponent<login_moment>().login_object = login_object;
        moments.AddComponent<screen_epilepsy>().black_screen = black_screen;
        moments.AddComponent<shift_time>().shift = new TimeShift { hours = 1, minutes = 30 };
    }

    /// <summary>
    /// Names are not made unique; LogIn, for example, is used both on the login panel and on the
    /// bank page.
    /// </summary>
    static GameObject Make(string name, Transform parent, bool active = true)
    {
        var made = new GameObject(name);
        made.transform.SetParent(parent);
        made.SetActive(active);
        return made;
    }

    static TMP_Text Text(string name, Transform parent, string text)
    {
        // The label is an active child; Page relies on this to show its own name.
        var label = Make(name, parent).AddComponent<TMP_Text>();
        label.text = text;
        return label;
    }

    static TMP_InputField Field(string name, Transform parent) => Make(name, parent).AddComponent<TMP_InputField>();

    static GameObject Page(string name, Transform parent) => Text(name, parent, name).gameObject;

    /// <summary>
    /// The object becomes a button that calls the handlers in order, as the scene's OnClick lists did.
    /// </summary>
    static void Click(GameObject target, params UnityAction[] handlers)
    {
        // Click adds a new Button each time, and every object here is passed to it only once.
        var button = target.AddComponent<Button>();
        foreach (var handler in handlers)
        {
            button.onClick.AddListener(handler);
        }
    }

    static GameObject Icon(string name, Transform parent, string sprite)
    {
        var icon_object = Make(name, parent);
        var icon = icon_object.AddComponent<desktop_icon>();
        // Each icon's sprite is a new blank Sprite named after the sprite argument. Its Label
        // child starts with empty text.
        icon.img = icon_object.AddComponent<Image>();
        icon.img.sprite = new Sprite { name = sprite };
        icon.Name = name;
        Text("Label", icon_object.transform, "");
        return icon_object;
    }

    static void TextFile(string name, Transform parent, string text, bool is_task)
    {
        var file_object = Icon(name, parent, "text_file");
        var file = file_object.AddComponent<text_icon>();
        file.text_to_write = text;
        var icon = file_object.GetComponent<desktop_icon>();
        icon.is_task_open = is_task;
        // Handlers run in argument order, so file.OnClick runs before icon.CheckTaskOpen.
        Click(file_object, file.OnClick, icon.CheckTaskOpen);
    }

    static GameObject Window(string name, Transform parent)
    {
        var window = Make(name, parent, false);
        // Close and Minimize stay active children that get the window as Application, so they show
        // whenever the window does.
        var close = Make("Close", window.transform).AddComponent<close_button>();
        close.Application = window;
        Click(close.gameObject, close.OnClick);
        var minimize = Make("Minimize", window.transform).AddComponent<minimize_button>();
        minimize.Application = window;
        Click(minimize.gameObject, minimize.OnClick);
        return window;
    }

    static GameObject LevelOver(string name, Transform parent, bool next)
    {
        // End screens start inactive.
        var screen = Make(name, parent, false);
        var over = screen.AddComponent<level_over>();
        if (next)
        {
            Click(Make("Next", screen.transform), over.NextLevel);
        }
        Click(Make("Restart", screen.transform), over.RestartLevel);
        Click(Make("Quit", screen.transform), over.QuitGame);
        return screen;
    }
}
