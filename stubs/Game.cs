// Stand-in for the game's own types that GrowTime reads and patches: only what it calls.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using UnityEngine;

public class Character : MonoBehaviour
{
    public string m_name;

    // A wild animal has no hover text of its own.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual string GetHoverText() => "";

    public string GetHoverName() => Localization.instance.Localize(m_name);
}

public class Growup : MonoBehaviour
{
    public float m_growTime;
}

public class ZNetView : MonoBehaviour
{
    private ZDO m_zdo;

    private void Awake() => m_zdo = new ZDO();

    public bool IsValid() => m_zdo != null;

    public ZDO GetZDO() => m_zdo;
}

public class ZDO
{
    private readonly Dictionary<int, long> longs = new Dictionary<int, long>();

    public void Set(int key, long value) => longs[key] = value;

    public long GetLong(int key, long defaultValue) => longs.TryGetValue(key, out long value) ? value : defaultValue;
}

public static class ZDOVars
{
    public static readonly int s_spawnTime = "spawntime".GetHashCode();
}

public class ZNet : MonoBehaviour
{
    public static ZNet instance;

    private void Awake() => instance = this;

    public DateTime GetTime() => DateTime.Now;
}

public class Localization
{
    private static Localization m_instance;
    private readonly Dictionary<string, string> m_words = new Dictionary<string, string>();
    private string m_language;

    public static Localization instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = new Localization();
                m_instance.SetupLanguage("English");
            }
            return m_instance;
        }
    }

    /// <summary>
    /// This stub loads no words. It only stores the name and empties the table, unlike the game,
    /// which reads that language's translations.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetupLanguage(string language)
    {
        m_language = language;
        m_words.Clear();
    }

    public string GetSelectedLanguage() => m_language;

    private void AddWord(string key, string text) => m_words[key] = text;

    // "$key" becomes its word, or "[key]" where there is none.
    public string Localize(string text) =>
        Regex.Replace(text, @"\$(\w+)", m => m_words.TryGetValue(m.Groups[1].Value, out string word) ? word : "[" + m.Groups[1].Value + "]");
}
