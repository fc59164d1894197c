/*
 * Supplies player-facing text. getLabel searches an XML text asset named description, loaded from
 * Resources, for an element whose name matches the label. Every other method builds a message for
 * GameManager.instance.language, covering only ENG and TUR. Several messages turn an objective
 * index into a set number with currentObjective / 3 + 1, which groups objectives in threes.
 */
using System;
using System.Xml;
using System.IO;
using UnityEngine;

/// <summary>
/// Holds only static methods and no fields, so calls share no state apart from
/// GameManager.instance.
/// </summary>
public class DescriptionScript
{
    /// <summary>
    /// Loads and parses the asset on every call. The scan continues past a match, so if several
    /// elements share the name, the text of the last one is returned, and if none matches the
    /// result is empty. If the asset is not found, Resources.Load returns null and reading
    /// textAsset.text throws.
    /// </summary>
    public static string getLabel (string label)
    {
        string description = string.Empty;
        TextAsset textAsset = 
            (TextAsset)Resources.Load ("description");
        XmlTextReader xmlReader = 
            new XmlTextReader (new StringReader (textAsset.text));
        // Look for item containing 
        // description information for label
        while (xmlReader.Read ())
        {
            // xml element found
            if (xmlReader.IsStartElement ())
            {
                // The comparison is exact and case-sensitive against the element's qualified name,
                // including any namespace prefix.
                if (xmlReader.Name == label)
                {
                    // ReadString returns the element's text content and moves the reader past it,
                    // so the loop goes on from there.
                    description = xmlReader.ReadString ();
                }
            }
        }
        return description;
    }

    public static string getMsgObjectives (int currentObjective)
    {
        string strReturn = string.Empty;
        // Any language code other than ENG or TUR matches no case, and the empty string set above
        // is returned; every method below follows this pattern.
        switch (GameManager.instance.language)
        {
                case "ENG":
                // Integer division groups indexes in threes: currentObjective 5 gives 5 / 3 + 1 =
                // 2, so the text reports set 2 of 10.
                strReturn = "Objective Set-" + (currentObjective / 3 + 1) + "/10 is completed. New objectives are unlocked (+100 research points).";
                break;

                case "TUR":
                strReturn = "Görev Seti-" + (currentObjective / 3 + 1) + "/10 tamamlandı. Yeni görevler açıldı (+100 araştırma puanı).";
                break;
        }
        return strReturn;
    }

    public static string getMsgCryoChamber ()
    {
        string strReturn = string.Empty;
        switch (GameManager.instance.language)
        {
                case "ENG":
                strReturn = "Cryo Chamber Alarm! You will receive this alarm if there is a risk of failure in a cryo chamber or health of an astronaut is low. Check Life Support and Bio Monitor to find the root cause.";
                break;
                
                case "TUR":
                strReturn = "Kış Uykusu Kabin Alarmı! Bir astronotun hayatı tehlikede veya kabinlerden birinde bozulma risk var.";
                break;
        }
        return strReturn;
    }
    
    public static string getMsgMemoryOverflow ()
    {
        string strReturn = string.Empty;
        switch (GameManager.instance.language)
        {
                case "ENG":
                strReturn = "Memory Overflow! When memory usage exceeds 85%, electricity consumption will increase to 200%. Try not to exceed 85%.";
                break;

                case "TUR":
                strReturn = "Hafıza Kapasite Aşımı! Hafıza kullanımı %85 oranını geçtiği zaman, elektrik üretimi %200 oranına çıkacaktır. %85 oranını geçmemeye çalışın.";
                break;
        }
        return strReturn;
    }

    public static string getMsgHullDmg ()
    {
        string strReturn = string.Empty;
        switch (GameManager.instance.language)
        {
                case "ENG":
                strReturn = "Hull Damage! Ship's outer shell has been compromised. Hull Monitor (CONTROL MODULE) will repair the damage automatically. Upgrade this system for faster repairs.";
                break;
                
                case "TUR":
                strReturn = "Gövde Hasarı! Geminin dış katmanında bir hasar oluştu.";
                break;
        }
        return strReturn;
    }

    public static string getObjectiveTitle (int currentObjective)
    {
        string strReturn = string.Empty;
        switch (GameManager.instance.language)
        {
                case "ENG":
                // Uses the same mapping as the completion message, so indexes 0, 1 and 2 all show
                // Set 1/10.
                strReturn = "| Objectives (Set " + (currentObjective / 3 + 1) + "/10)";
                break;
                
                case "TUR":
                strReturn = "Görevler (Set " + (currentObjective / 3 + 1) + "/10)";
                break;
        }
        return strReturn;
    }

    /// <summary>
    /// Splits a count of seconds into whole minutes and leftover seconds: total 125 gives 2 and 5.
    /// A negative total gives negative parts, because C# division and remainder truncate toward
    /// zero.
    /// </summary>
    public static string getTimeReq (int total)
    {
        string strReturn = string.Empty;
        switch (GameManager.instance.language)
        {
                case "ENG":
                strReturn = (total / 60).ToString () + " MIN " + total % 60 + " SEC";
                break;
                
                case "TUR":
                strReturn = (total / 60).ToString () + " DK " + total % 60 + " SN";
                break;
        }
        return strReturn;
    }
    
    /// <summary>
    /// Minutes come straight from min, and only the seconds are derived, as remain % 60; min 3 with
    /// remain 190 gives 3 minutes 10 seconds. The result ends in two spaces.
    /// </summary>
    public static string getTimeProgress (int min, int remain)
    {
        string strReturn = string.Empty;
        switch (GameManager.instance.language)
        {
                case "ENG":
                strReturn = min + " MIN " + remain % 60 + " SEC  ";
                break;
                
                case "TUR":
                strReturn = min + " DK " + remain % 60 + " SN  ";
                break;
        }
        return strReturn;
    }

    /// <summary>
    /// cryoName is inserted exactly as the caller passes it, with no checks, so an empty name
    /// leaves two spaces side by side.
    /// </summary>
    public static string getMsgEndCryo (string cryoName)
    {
        string strReturn = string.Empty;
        switch (GameManager.instance.language)
        {
                case "ENG":
                strReturn = "Game Over! " + cryoName + " died in cryo-sleep. Don't forget to monitor astronaut health and Cryo Chamber reliability regularly.";
                break;
                
                case "TUR":
                strReturn = "Oyun Bitti! " + cryoName + " kış uykusu sırasında öldü. Astronot sağlık seviyeleri ve kış uykusu kabinlerini takip etmeyi unutmayın.";
                break;
        }
        return strReturn;
    }

    public static string getMsgEndElectricity ()
    {
        string strReturn = string.Empty;
        switch (GameManager.instance.language)
        {
                case "ENG":
                strReturn = "Game Over! Your electricity ran out. Don't forget to monitor electricity generation and consumption rates.";
                break;
                
                case "TUR":
                strReturn = "Oyun Bitti! Elektrik tükendi. Elektrik üretim ve tüketin oranlarını takip etmeyi unutmayın.";
                break;
        }
        return strReturn;
    }

    public static string getMsgEndOxygen ()
    {
        string strReturn = string.Empty;
        switch (GameManager.instance.language)
        {
                case "ENG":
                // The 6 percent threshold is text only; the check that ends the game is made
                // elsewhere.
                strReturn = "Game Over! You died of suffocation. Oxygen level dropped below 6 percent.";
                break;
                
                case "TUR":
                strReturn = "Oyun Bitti! Havasızlıktan öldünüz. Oksijen seviyesi yüzde 6'nın altına düştü.";
                break;
        }
        return strReturn;
    }

    public static string getMsgEndCarbondioxide ()
    {
        string strReturn = string.Empty;
        switch (GameManager.instance.language)
        {
                case "ENG":
                strReturn = "Game Over! You died of carbon dioxide poisining. Carbon dioxide level rose over 15 percent.";
                break;
                
                case "TUR":
                strReturn = "Oyun Bitti! Karbondioksit zehirlenmesinden öldünüz. Karbondioksit seviyesi yüzde 15'in üzerine çıktı.";
                break;
        }
        return strReturn;
    }

    public static string getMsgEndWon ()
    {
        string strReturn = string.Empty;
        switch (GameManager.instance.language)
        {
                case "ENG":
                strReturn = "Congratulations! You have won Quaser.";
                break;
                
                case "TUR":
                strReturn = "Tebrikler! Oyunu kazandınız.";
                break;
        }
        return strReturn;
    }

    /// <summary>
    /// The percentage is the set number times ten: currentObjective 7 gives (7 / 3 + 1) * 10 = 30.
    /// </summary>
    public static string getMsgEnd1 (int currentObjective, int currentHighScore)
    {
        string strReturn = string.Empty;
        switch (GameManager.instance.language)
        {
                case "ENG":
                strReturn = (currentObjective / 3 + 1) * 10 + " percent of objectives are completed. Score: " + currentHighScore;
                break;

                case "TUR":
                strReturn = "Görevler yüzde " + (currentObjective / 3 + 1) * 10 + " oranında tamamlandı. Skor: " + currentHighScore;
                break;
        }
        return strReturn;
    }

    /// <summary>
    /// Returns only the score, with a leading space that is part of the text.
    /// </summary>
    public static string getMsgEnd2 (int currentHighScore)
    {
        string strReturn = string.Empty;
        switch (GameManager.instance.language)
        {
                case "ENG":
                strReturn = " Score: " + currentHighScore;
                break;
                
                case "TUR":
                strReturn = " Skor: " + currentHighScore;
                break;
        }
        return strReturn;
    }

    public static string getAlarmDetailTitle ()
    {
        string strReturn = string.Empty;
        switch (GameManager.instance.language)
        {
                case "ENG":
                strReturn = "ALARM DESCRIPTIONS & TIPS";
                break;
                
                case "TUR":
                strReturn = "ALARM AÇIKLAMALARI VE ÖNERİLER";
                break;
        }
        return strReturn;
    }

    /// <summary>
    /// Like the alarm title above, this is fixed uppercase text with no parameters.
    /// </summary>
    public static string getGameOverTitle ()
    {
        string strReturn = string.Empty;
        switch (GameManager.instance.language)
        {
                case "ENG":
                strReturn = "GAME OVER";
                break;
                
                case "TUR":
                strReturn = "OYUN BİTTİ";
                break;
        }
        return strReturn;
    }

}
