/*
 * Keeps the player's settings and the progress of twelve levels in a lazily created singleton,
 * which mirrors each value between an in-memory GameData struct and PlayerPrefs. The constructor
 * sizes the level arrays and loads everything once. Defaults are sound on, High quality, first
 * game true, levels locked and zero stars. After that, getters read only the struct, while each
 * setter updates the struct, writes the matching PlayerPrefs key and saves.
 */
using UnityEngine;
using XQPlugins;
public class GameSave
{
    public struct GameData
    {
        public bool nSound;
        public Quality nQuality;
        public bool nFirstGame;
        public LevelState[] nLevelState;
        public uint[] nLevelStars;
    }

    public struct GameDataKey
    {
        public const string nKeySound = "sound";
        public const string nKeyQuality = "Quality";
        public const string nKeyFirst = "FirstGame";
        /// <summary>
        /// Each level key takes levelString as a suffix, so level 3's state is stored under
        /// OOLevelState_03.
        /// </summary>
        public const string nOOKeyLevelState = "OOLevelState";
        public const string nOOKeyLevelStars = "OOLevelStars";
    }

    public GameData m_gameData;
    public enum Quality
    {
        High,
        Low,
        NUM,
    }

    public enum LevelState
    {
        Lock,
        UnLock,
        Pass,
    }

    /// <summary>
    /// Created on the first access to instance; the class is not a MonoBehaviour, so no scene's
    /// lifetime governs it.
    /// </summary>
    private static GameSave _instance = null;

    public GameSave()
    {
        m_gameData = new GameData();
        m_gameData.nLevelState = new LevelState[12];
        m_gameData.nLevelStars = new uint[12];
        loadGameData();
    }

    public static GameSave instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new GameSave();
            }
            return _instance;
        }
    }

    #region private api
    /// <summary>
    /// Formats the level as an underscore and at least two digits: 7 gives _07 and 11 gives _11.
    /// </summary>
    private string levelString(uint level)
    {
        return "_" + level.ToString("d2");
    }

    private void loadGameData()
    {
        m_gameData.nSound = PlayerPrefs.GetInt(GameDataKey.nKeySound, 1) == 1;
        m_gameData.nQuality = (Quality)PlayerPrefs.GetInt(GameDataKey.nKeyQuality, (int)Quality.High);
        m_gameData.nFirstGame = PlayerPrefs.GetInt(GameDataKey.nKeyFirst, 1) == 1;

        for (uint i = 0; i < 12; i++)
        {
            m_gameData.nLevelState[i] = (LevelState)PlayerPrefs.GetInt(GameDataKey.nOOKeyLevelState + levelString(i), (int)LevelState.Lock);
            m_gameData.nLevelStars[i] = (uint)PlayerPrefs.GetInt(GameDataKey.nOOKeyLevelStars + levelString(i), 0);
        }

        // Level 0 is forced open. A locked first level is unlocked and written back, so a fresh
        // install starts with it playable.
        if (m_gameData.nLevelState[0] == LevelState.Lock)
        {
            m_gameData.nLevelState[0] = LevelState.UnLock;
            PlayerPrefs.SetInt(GameDataKey.nOOKeyLevelState + levelString(0), (int)LevelState.UnLock);
            PlayerPrefs.SetInt(GameDataKey.nOOKeyLevelStars + levelString(0), 0);
        }
    }
    #endregion

    #region set/get data
    public bool firstGame
    {
        set
        {
            m_gameData.nFirstGame = value;
            PlayerPrefs.SetInt(GameDataKey.nKeyFirst, m_gameData.nFirstGame ? 1 : 0);
            PlayerPrefs.Save();
        }
        get
        {
            return m_gameData.nFirstGame;
        }
    }

    public bool sound
    {
        set
        {
            m_gameData.nSound = value;
            PlayerPrefs.SetInt(GameDataKey.nKeySound, (m_gameData.nSound) ? 1 : 0);
            PlayerPrefs.Save();
        }
        get
        {
            return m_gameData.nSound;
        }
    }

    public Quality quality
    {
        set
        {
            m_gameData.nQuality = value;
            // Every quality but High, NUM included, is stored as Low.
            PlayerPrefs.SetInt(GameDataKey.nKeyQuality, m_gameData.nQuality == Quality.High ? (int)Quality.High : (int)Quality.Low);
            PlayerPrefs.Save();
        }
        // Returns the value last set, so setting NUM reads back as NUM until the next load, which
        // turns it into Low.
        get
        {
            return m_gameData.nQuality;
        }
    }

    /// <summary>
    /// Marks a level passed with its star count and unlocks the next one. For example, passing
    /// level 2 with 3 stars stores Pass and 3 for level 2 and UnLock for level 3.
    /// </summary>
    public void setLevelPass(uint level, uint star)
    {
        // A level that is already passed keeps its first star count, so replays do not change the
        // stars.
        if (m_gameData.nLevelState[level] == LevelState.Pass)
        {
            return;
        }
        m_gameData.nLevelState[level] = LevelState.Pass;
        m_gameData.nLevelStars[level] = star;
        PlayerPrefs.SetInt(GameDataKey.nOOKeyLevelState + levelString(level), (int)m_gameData.nLevelState[level]);
        PlayerPrefs.SetInt(GameDataKey.nOOKeyLevelStars + levelString(level), (int)star);

        // The last level, 11, has no successor to unlock.
        if ((level + 1) < 12)
        {
            level++;
            m_gameData.nLevelState[level] = LevelState.UnLock;
            PlayerPrefs.SetInt(GameDataKey.nOOKeyLevelState + levelString(level), (int)m_gameData.nLevelState[level]);
        }
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Indexes of 12 or more change no state, though PlayerPrefs is still saved.
    /// </summary>
    public void SetUnlock(uint level)
    {
        if (level < 12)
        {
            m_gameData.nLevelState[level] = LevelState.UnLock;
            PlayerPrefs.SetInt(GameDataKey.nOOKeyLevelState + levelString(level), (int)m_gameData.nLevelState[level]);
        }

        PlayerPrefs.Save();
    }

    public LevelState getLevelState(uint level)
    {
        return m_gameData.nLevelState[level];
    }

    public uint getStarNum(uint level)
    {
        return m_gameData.nLevelStars[level];
    }
    #endregion
}
