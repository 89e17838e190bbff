/// <summary>
/// Holds the current vehicle settings in a read-write property; its two SaveVehicleSettings
/// overloads, one by difficulty and vehicle type and one by path, have empty bodies.
/// </summary>
public class VehicleSettingsManager {
    private readonly string pathBase;
    private readonly string fileName;
    private readonly string fileExtension;
    private static VehicleSettingsManager instance;

    public VehicleSettings CurrentVehicleSettings { get; set; }

    public void SaveVehicleSettings (GameDifficulty gameDifficulty, VehicleType vehicleType, VehicleSettings settings) {
    }

    public void SaveVehicleSettings (string path, VehicleSettings settings) {
    }
}
