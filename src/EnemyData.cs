/*
 * Holds static spawn data for the current level. InitDayRefrensh loads the database rows once into
 * a cache keyed by Id, and GetDayRefresh then picks the cached rows whose Day equals Level.
 */
using UnityEngine;
using System.Collections.Generic;

public class EnemyData {
	static Dictionary<int,DB_DayRefresh> m_DayRefresh=new Dictionary<int,DB_DayRefresh>();
    static int m_Level = 0;
    static int m_EnemyCount = 0;
    //当前关卡
    public static int Level
    {
        get
        {
            // Zero means unset, so the first read picks the level after the highest finished one;
            // for example, if the highest finished level is 3, Level becomes 4.
            if (m_Level == 0) m_Level = UILevelData.GetMaxFinish() + 1;
            return m_Level;
        }
        set { m_Level = value; }
    }
    //当前怪物个数
    public static int EnemyCount
    {
        get { return m_EnemyCount; }
        set { m_EnemyCount = value; }
    }
    #region 刷怪
    public static void InitDayRefrensh()
    {
        // Loads only while the cache is empty, so later calls do nothing; when two rows share an
        // Id, the first one is kept.
        if (m_DayRefresh.Count == 0)
        {
            List<DB_DayRefresh> pList = DatabaseManager.Instance.GetDayRefresh();
            foreach (DB_DayRefresh item in pList)
            {
                if (!m_DayRefresh.ContainsKey(item.Id))
                {
                    m_DayRefresh.Add(item.Id, item);
                }
            }
        }
    }
    //获取怪物列表
    public static Dictionary<int, DB_DayRefresh> GetAllDay()
    {
        return m_DayRefresh;
    }
    /// <summary>
    /// Returns a new list of entries whose Day equals the current level.
    /// </summary>
    public static List<DB_DayRefresh> GetDayRefresh()
    {
        List<DB_DayRefresh> pList = new List<DB_DayRefresh>();
        foreach (DB_DayRefresh refresh in m_DayRefresh.Values)
        {
            if (refresh.Day == Level)
            {
                pList.Add(refresh);
            }
        }       
        return pList;
    }
    #endregion 刷怪
}
