/*
 * A Vehicle that overrides steering sensitivity, manual reverse and StopEngine with empty bodies,
 * so those values are not stored.
 */
using UnityEngine;

public class Car : Vehicle {
    private Drivetrain drivetrain;
    private SoundController soundController;
    private CarController carController;

    public override float SteeringSensitivity {
        set { }
    }

    public override bool ManualReverse {
        set { }
    }

    public override void StopEngine () {
    }
}
