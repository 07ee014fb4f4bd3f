using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadLevel : MonoBehaviour
{
    public LevelEntity[] m_levelPrefabs;


    private const string LOAD_SCENE_FORMAT = "LoadLevel{0}Scene";

    private const int MAX_LEVELS = 60;

    private const int EACH_SCENE_LEVEL = 10;


    // Use this for initialization
    void Awake()
    {
#if UNITY_EDITOR || UNITY_EDITOR_WIN || UNITY_EDITOR_OSX
        if (m_levelPrefabs == null || m_levelPrefabs.Length == 0)
        {
            var prefabs = Resources.LoadAll<LevelEntity>("Levels");

            this.m_levelPrefabs = new LevelEntity[prefabs.Length];

            foreach (var p in prefabs)
            {
                this.m_levelPrefabs[p.m_levelData.LevelNumber - 1] = p;
            }
        }
        

#endif
        PlayerPrefs.SetInt("PlayerState", (int)GameManager.PlayingState.PLAYING);
        m_logo.SetActive(LoadLevel.GetLevelID() == 1 && GameManager.FirstPlay);
#if UNITY_EDITOR || UNITY_EDITOR_WIN || UNITY_EDITOR_OSX
        CurrLevel = GetLevel(LoadLevel.GetLevelID());
        CurrLevel.gameObject.SetActive(true);

        GameManager.I.Init(CurrLevel);
        Managers.Player.SetUp();
#endif
        OnLoadLevel();
    }

    void OnLoadLevel()
    {
        int level = GetLevelID();

        GameObject go = GameObject.Instantiate(this.GetLevel(level).gameObject, Vector3.zero, Quaternion.identity);
        LoadLevel.CurrLevel = go.GetComponent<LevelEntity>();
        GameManager.I.Init(CurrLevel);
    }


    private LevelEntity GetLevel(int id)
    {
        for (int i = 0; i < this.m_levelPrefabs.Length; i++)
        {
            if (id == this.m_levelPrefabs[i].m_levelData.LevelNumber)
            {
                return this.m_levelPrefabs[i];
            }
        }
        return null;
    }


    public static void Load()
    {
        SceneManager.LoadScene(GetLoadLevelScene());
    }
    public static string GetLoadLevelScene()
    {
        return string.Format(LOAD_SCENE_FORMAT, GetSceneIndex(GetLevelID()));
    }
    static int GetSceneIndex(int level)
    {
        return Mathf.Clamp(level/EACH_SCENE_LEVEL,1,5) ;
    }

    public static int GetLevelID()
    {
        return GameSettings.PlayerLevel + 1;
    }

    public static LevelEntity CurrLevel;
    private static bool _firstTime = true;
    public GameObject m_logo;
}
