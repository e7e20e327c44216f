/*
 * Lazily creates one shared instance whose SimpleSQL manager opens Game.db in the app's base
 * directory and reads every DayRefresh row into DB_DayRefresh objects.
 */
using System;
using System.Collections.Generic;
using SimpleSQL;

public class DatabaseManager
{
    private static DatabaseManager _instance;
    private SimpleSQLManager m_Manager = new SimpleSQLManager { databaseFile = AppContext.BaseDirectory + "Game.db" };

    public static DatabaseManager Instance
    {
        get { return _instance ??= new DatabaseManager(); }
    }

    public List<DB_DayRefresh> GetDayRefresh()
    {
        return m_Manager.Query<DB_DayRefresh>("SELECT Id, Day FROM DayRefresh");
    }
}
