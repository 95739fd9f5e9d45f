/*
 * Drives the in-game menus: pausing, resuming, choosing a player mid-game, restarting, going home
 * and moving to the next scene. Opening the pause or player-select panel disables every enemy AI,
 * and closing it through onClickResume or onClickContinue enables them again. Restart and home
 * first hide the big banner if one exists, then reach restart1 or home1 through Invoke after half
 * a second. A static instance, set in Awake, lets other scripts reach this component.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class enemyDisableAccess_myown1 : MonoBehaviour {
    /// <summary>
    /// Set in Awake, so the component that wakes last holds it.
    /// </summary>
    public static enemyDisableAccess_myown1 instance;
    public GameObject pausePanel, canvas, sucessPanel, failPanel, buttonPause;
    public GameOverScrn_myown1 Script;
    public GameObject PlayerSelectPanel, touchscreen, hood;
    void Awake()
    {
        instance = this;
    }
    void Onwake()
    {
        buttonPause.gameObject.SetActive(true);
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Shows the selection panel with enemies frozen; onClickContinue closes it again.
    /// </summary>
    public void SelectPlayerOnRuntime()
    {
        EnemyManager.DisableAllEnemyAIs();
        PlayerSelectPanel.gameObject.SetActive(true);
        EnemyManager.DisableAllEnemyAIs();
    }

    /// <summary>
    /// Pauses by showing the panel and freezing enemy AI, then requests the "selection" ad.
    /// </summary>
    public void onClickPause()
    {
        pausePanel.gameObject.SetActive(true);
        EnemyManager.DisableAllEnemyAIs();
        AdCalling.showAd("selection");
    }

    public void onClickResume()
    {
        if (AdsManagerMainMenu.big_bannerView != null)
        {
            AdsManagerMainMenu.instance.hide_Big_banner();
        }
        // The smart banner is requested whether or not a big banner had to be hidden.
        AdsManagerMainMenu.instance.request_smart_banner();

        pausePanel.gameObject.SetActive(false);
        EnemyManager.EnableAllEnemyAIs();
    }

    public void onClickContinue()
    {
        // The player is replaced only when a prefab has been chosen, using the spawn point found
        // by name.
        if (GlobalPlayerData.Player1Prefab)
        {
            GameObject player1SpawnPoint = GameObject.Find("PlayerSpawnPoint");
            player1SpawnPoint.GetComponent<PlayerSpawnPoint_myown1>().loadNewPlayer(GlobalPlayerData.Player1Prefab);
        }
        PlayerSelectPanel.gameObject.SetActive(false);
        EnemyManager.EnableAllEnemyAIs();
    }

	

    public void onClickRestart()
    {
        if (AdsManagerMainMenu.big_bannerView != null)
        {
            AdsManagerMainMenu.instance.hide_Big_banner();
        }
        GlobalScripts.checkfail = true;
        GlobalScripts.checksucccess = true;

        // Invoke looks the method up by name, so renaming restart1 breaks this call without a
        // compile error.
        Invoke("restart1", 0.5f);
    }

    public void onClickHome()
    {
        if (AdsManagerMainMenu.big_bannerView != null)
        {
            AdsManagerMainMenu.instance.hide_Big_banner();
        }
        Invoke("home1", 0.5f);
    }

    public void restart1()
    {
        Script.RestartLevel();
        // Refreshes the round text two seconds after the restart.
        Invoke("Text", 2);
        Opponentspawnpoint_myown1.isGameOver = false;
        failPanel.gameObject.SetActive(false);
        sucessPanel.gameObject.SetActive(false);
        pausePanel.gameObject.SetActive(false);
    }

    public void home1()
    {
        // A non-additive LoadScene completes on the next frame, so the panel changes below still
        // apply to the current scene's objects.
        SceneManager.LoadScene("Main_Menu_myown1");
        failPanel.gameObject.SetActive(false);
        sucessPanel.gameObject.SetActive(false);
        pausePanel.gameObject.SetActive(false);
        buttonPause.gameObject.SetActive(false);
        touchscreen.gameObject.SetActive(false);
        hood.gameObject.SetActive(false);

    }

    public void next()
    {
        if (AdsManagerMainMenu.big_bannerView != null)
        {
            AdsManagerMainMenu.instance.hide_Big_banner();
        }

        // Opens the rating link and logs the event before loading the game scene.
        AGameUtils.rateUsLink();
        Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("RateUs Complete");
        SceneManager.LoadScene("Game_myown1");
        failPanel.gameObject.SetActive(false);
        sucessPanel.gameObject.SetActive(false);
        pausePanel.gameObject.SetActive(false);

    }

    public void Text()
    {
        HealthBar.instance.RoundText();
    }

    public void camera()
    {
        ChangeCamera.instance.cameraAlternate();
    }
}
