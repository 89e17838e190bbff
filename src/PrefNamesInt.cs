using UnityEngine;

public enum PrefNamesInt
{
	/// <summary>
	/// Values follow position, e.g. DisableAds is 10 and RateMeCompleted 22; inserting a name
	/// shifts every later value.
	/// </summary>
	Default = 0,
	GameMode,
	GameDifficulty,
	PenalizeCollisions,
	GearBoxState,
	ManualGearBox,
	CameraSetting,
	CarType,
	CameraType,
	WasHelpOpened,
	DisableAds,
	RunsCount,
	DoneVIP,
	AutoLoadCarSettings,
	StarCount,
	CrashCountSincePopup,
	CrashCountSinceAd,
	RetryCountSinceModePopup,
	WasPromptDisplayed,
	WasCrossPromoDisplayed,
	SteeringHand,
	SteeringType,
	RateMeCompleted,
	collected_coins,
	finished_level_count_since_game_launched_without_atr_consent,
	total_coins,
	number_of_games_to_show_new_game_promo,
	promo_modulo,
	finished_levels_in_a_row,
	age_gate_passed,
	level_played
}
