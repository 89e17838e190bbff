public enum freezRotation {
	/// <summary>
	/// none is 0, so an unset field reads as none.
	/// </summary>
	none,
	xyz_rot_freez
};
