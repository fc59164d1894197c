using UnityEngine;

/// <summary>
/// The numeric values of these enums come from their declaration order unless a value is set
/// explicitly.
/// </summary>
public class Enums
{
    public enum Action
    {
        NULL,
        UPGRADE,
        REPAIR,
        MCHECK
    }

    public enum Module
    {
        NULL,
        POWERPLANT1,
        POWERPLANT2,
        POWERDIST,
        ANN,
        STORAGECONTROL,
        BATTERY1,
        BATTERY2,
        BATTERY3,
        BATTERY4,
        /// <summary>
        /// HELP = 7 shares its value with BATTERY3, and the members after it continue from 8, so
        /// COMM equals BATTERY4 and each CRYOCHAMBER number is 4 higher than its chamber number:
        /// CRYOCHAMBER1 is 11.
        /// </summary>
        HELP = 7,
        COMM,
        RADAR,
        SHIELDMONITOR,
        CRYOCHAMBER1,
        CRYOCHAMBER2,
        CRYOCHAMBER3,
        STATISTICS,
        PLANT,
        BIOMONITOR
    }

    public enum Tab
    {
        NULL,
        INFO,
        MCHECK
    }
}
