// Stand-in for the code of the diesel truck game that SettingsLoader was taken from (outside code
// that can't be had): its game handler, its player with the makes of its cars, its game server's
// address and user, its car types and the tuning calls of its cars. It lives beside the scripts
// because its handler hands out the game's Car. Nothing of this game is in a scene here.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace IxleRen.DieselGame
{
    public static class GameHandler
    {
        public static bool multiplayer;

        public static void ManageGameMode()
        {
        }

        public static Car GetPlayerCar()
        {
            return Object.FindObjectOfType<Car>();
        }

        public static bool IsMultiplayer()
        {
            return multiplayer;
        }

        /// <summary>
        /// Runs the routine on the handler's own object, which stays from scene to scene.
        /// </summary>
        public static void StartGlobalCoroutine(IEnumerator routine)
        {
            GameObject handler = GameObject.Find("GameHandler");
            if (handler == null)
            {
                handler = new GameObject("GameHandler");
                Object.DontDestroyOnLoad(handler);
                handler.AddComponent<GameHandlerRunner>();
            }
            handler.GetComponent<GameHandlerRunner>().StartCoroutine(routine);
        }
    }

    public class GameHandlerRunner : MonoBehaviour
    {
    }
}

namespace IxleRen.DieselGame.Makes
{
    public class Ms_Player
    {
        static readonly Ms_Player current = new Ms_Player();

        Ms_Make activeCar;

        public static Ms_Player GetCurrent()
        {
            return current;
        }

        public Ms_Make GetCurrentActiveCar()
        {
            return activeCar;
        }

        /// <summary>
        /// A player left without an active car gets a new one.
        /// </summary>
        public void CheckForBadCars()
        {
            if (activeCar == null)
                activeCar = new Ms_Make();
        }
    }

    public class Ms_Make
    {
        public Ms_VehicleClass VehicleClass1 = new Ms_VehicleClass();
        public Ms_VehicleClass VehicleClass2 = new Ms_VehicleClass();
        public Ms_VehicleClass VehicleClass3 = new Ms_VehicleClass();
        public Ms_VehicleClass VehicleClass4 = new Ms_VehicleClass();
        public Ms_VehicleClass VehicleClass5 = new Ms_VehicleClass();
    }

    public class Ms_VehicleClass
    {
        public Ms_MaterialData MaterialData = new Ms_MaterialData();
        public string VehicleAxle = "";
    }

    public class Ms_MaterialData
    {
        public string name = "";

        public string RKM0()
        {
            return name;
        }
    }
}

/// <summary>
/// The game server: its address (a setting) and the signed-in user.
/// </summary>
public static class GameServer
{
    public static string URL = "";
    public static GameServerUser user = new GameServerUser();
}

public class GameServerUser
{
    public string UserID = "";
    public string SelectedCarType = "";
}

public static class PlayerDataGlobal
{
    public enum CARTYPE
    {
        DIESEL,
        ESPORT
    }

    public static CARTYPE currentType = CARTYPE.DIESEL;

    public static CARTYPE GetPlayerCurrentType()
    {
        return currentType;
    }
}

/// <summary>
/// The tuning of the game's cars: the settings text a car and its trailer were given, and the save
/// of a car's settings.
/// </summary>
public static class DieselCarConfig
{
    static readonly Dictionary<Car, string> carConfigs = new Dictionary<Car, string>();
    static readonly Dictionary<Car, string> trailerConfigs = new Dictionary<Car, string>();

    public static void LoadCarConfig(this Car car, string settings)
    {
        carConfigs[car] = settings;
    }

    public static void LoadTrailerConfig(this Car car, string settings)
    {
        trailerConfigs[car] = settings;
    }

    public static void SaveCarConfig(this Car car)
    {
        Debug.Log("DieselGame: settings of " + car.name + " saved");
    }
}
