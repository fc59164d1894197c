/*
 * Enums naming module actions, specific modules and tabs. Each one begins with NULL, so an unset
 * field of any of these types holds NULL.
 */
using UnityEngine;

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
        HELP,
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
