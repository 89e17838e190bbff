public enum VehicleType {
	/// <summary>
	/// Values run 92 to 99; none is 0, so default(VehicleType) matches no member.
	/// </summary>
	AirPlane_boeing = 92, // AIR PLANE BASICS
	AirPlane_concord = 93,
	AirPlane_b2 = 94,
	Airplnae_skyfire = 95,
	AirPlane_searchPlane = 96,
	Van = 97,
	Sports_Car = 98,
	Delivery_Van = 99
}
