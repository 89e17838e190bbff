/*
 * Loads the player's car and trailer settings text. Awake stores the instance and runs
 * LoadFromData, which picks a settings name from the current car's vehicle classes and reads the
 * matching files into static fields; LoadCar can then apply that text to the player car.
 */
using UnityEngine;
using System;

public partial class SettingsLoader : MonoBehaviour
{
    /// <summary>
    /// Static, so the last text read is shared by every instance and kept until the next
    /// LoadFromFile.
    /// </summary>
    private static string settingsData;
    private static string settingsDataTrailer;
    /// <summary>
    /// Built once, when the class's static fields are initialised, from the server values current
    /// at that moment.
    /// </summary>
    private static readonly string levelURL = String.Format("{0}{1}/{2}/{3}", GameServer.URL, GameServer.user.UserID, "settings", GameServer.user.SelectedCarType);
    private static SettingsLoader instance;
    private static Car car;
    private static readonly string localPath = null;

    /// <summary>
    /// LoadCar reads through instance, so no static load works before an Awake has run; the latest
    /// Awake replaces instance.
    /// </summary>
    void Awake() {   instance = this; LoadFromData();}

	/// <summary>
	/// name is not used; the config saved is that of the first Car found in the scene.
	/// </summary>
	public static void SaveCar(string name)
	{
		var car = FindObjectOfType(typeof(Car)) as Car;
		car.SaveCarConfig();
	}

    /// <summary>
    /// Both files are always read; the text reaches the car only when a player car was found and
    /// forceSettingsReload is true. LoadFromData passes false, so it only fills the fields.
    /// </summary>
    public static void LoadCar(string name, bool forceSettingsReload)
    {
        instance.LoadFromFile(name);
        if (car != null && forceSettingsReload)
        {
            car.LoadCarConfig(settingsData);
            car.LoadTrailerConfig(settingsDataTrailer);
        }
    }

    private void LoadFromData()
    {
        IxleRen.DieselGame.GameHandler.ManageGameMode();
        car = IxleRen.DieselGame.GameHandler.GetPlayerCar();
        if (IxleRen.DieselGame.GameHandler.IsMultiplayer())
        {
            var playerA = IxleRen.DieselGame.Makes.Ms_Player.GetCurrent();
            var currentMake = playerA.GetCurrentActiveCar();
            // Tries vehicle classes 1 to 5 in turn: a reply of null, empty or the text "null"
            // moves on to the next download, otherwise that class's files are read from disk; the
            // downloaded text serves only as this test.
            SettingsLoader.LoadCarWWW(currentMake.VehicleClass1.MaterialData.RKM0() + "_" + currentMake.VehicleClass1.VehicleAxle, (data) =>
            {
                if (data == "" || data == "null" || data == null)
                {
                    data = null;
                    SettingsLoader.LoadCarWWW(currentMake.VehicleClass2.MaterialData.RKM0() + "_" + currentMake.VehicleClass2.VehicleAxle, (dataS) =>
                    {
                        if (dataS == "" || dataS == "null" || dataS == null)
                        {
                            data = null;
                            SettingsLoader.LoadCarWWW(currentMake.VehicleClass3.MaterialData.RKM0() + "_" + currentMake.VehicleClass3.VehicleAxle, (dataT) =>
                            {
                                if (dataT == "" || dataT == "null" || dataT == null)
                                {
                                    SettingsLoader.LoadCarWWW(currentMake.VehicleClass4.MaterialData.RKM0() + "_" + currentMake.VehicleClass4.VehicleAxle, (dataR) =>
                                    {
                                        if (dataR == "" || dataR == "null" || dataR == null)
                                        {
                                            // Class 5 is the last try and gets no callback, so its
                                            // reply loads nothing here.
                                            SettingsLoader.LoadCarWWW(currentMake.VehicleClass5.MaterialData.RKM0() + "_" + currentMake.VehicleClass5.VehicleAxle, null);
                                        }
                                        else
                                        {
                                            SettingsLoader.LoadCar(currentMake.VehicleClass4.MaterialData.RKM0() + "_" + currentMake.VehicleClass4.VehicleAxle, false);
                                        }
                                    });
                                }
                                else
                                {
                                    SettingsLoader.LoadCar(currentMake.VehicleClass3.MaterialData.RKM0() + "_" + currentMake.VehicleClass3.VehicleAxle, false); SettingsLoader.LoadCar(currentMake.VehicleClass3.MaterialData.RKM0() + "_" + currentMake.VehicleClass3.VehicleAxle, false);
                                }
                            });
                        }
                        else
                        {
                            SettingsLoader.LoadCar(currentMake.VehicleClass2.MaterialData.RKM0() + "_" + currentMake.VehicleClass2.VehicleAxle, false);
                        }
                    });
                }
                else
                {
                    SettingsLoader.LoadCar(currentMake.VehicleClass1.MaterialData.RKM0() + "_" + currentMake.VehicleClass1.VehicleAxle, false);
                }
            });
        }
        else
        {
            var playerA = IxleRen.DieselGame.Makes.Ms_Player.GetCurrent();
            // With no active car, CheckForBadCars runs before the car is fetched again; single
            // player loads class 1 from disk with no download.
            if (playerA.GetCurrentActiveCar() == null)
            {
                playerA.CheckForBadCars();
            }
            var currentMake = playerA.GetCurrentActiveCar();
            SettingsLoader.LoadCar(currentMake.VehicleClass1.MaterialData.RKM0() + "_" + currentMake.VehicleClass1.VehicleAxle, false);
        }
    }

    private void LoadFromFile(string name)
    {
        // For a Diesel car named N this reads Diesel/N/Car.Settings.set and
        // Diesel/N/Trailer.Settings.set under the working directory; any other car type uses the
        // ESport folder.
        var carFiletype = "__";
        if(PlayerDataGlobal.GetPlayerCurrentType() == PlayerDataGlobal.CARTYPE.DIESEL)
        {
            carFiletype = "Diesel";
        }
        else
        {
            carFiletype = "ESport";
        }
        // ReadAllText throws on a missing file; if only the trailer file is missing, settingsData
        // has already been replaced.
        settingsData = System.IO.File.ReadAllText(String.Format("{0}.{1}", Environment.CurrentDirectory + "/" + carFiletype + "/" + name + "/" + "Car.Settings", "set"));
        settingsDataTrailer = System.IO.File.ReadAllText(String.Format("{0}.{1}", Environment.CurrentDirectory + "/" + carFiletype + "/" + name + "/" + "Trailer.Settings", "set"));
    }

    public static void LoadCarWWW(string name, Action<string> downloadCallback)
    {
        // Runs DownloadAndLoadCarWWW as a coroutine through the game handler, passing the name and
        // callback on.
        IxleRen.DieselGame.GameHandler.StartGlobalCoroutine(DownloadAndLoadCarWWW(name, downloadCallback));
    }
}
