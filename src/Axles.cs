/*
 * Collects the car's wheels from its front, rear and other axles into allWheels, and derives
 * otherWheels as the wheels outside a complete front axle. CheckWheels builds the list; Awake and
 * Start both run it, Awake first, and with ExecuteInEditMode they also run in the editor.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(Rigidbody))]
public class Axles : MonoBehaviour
{

    [HideInInspector]
    public Wheel[] allWheels;

    /// <summary>
    /// Overwrites allWheels from index 0 with complete front and rear pairs only, leaving other
    /// axles' wheels alone; the array must already have room, four slots when both axles are
    /// complete, or indexing throws.
    /// </summary>
    public void SetWheels()
    {
        var i = 0;
        if (frontAxle && frontAxle.wheelLeft && frontAxle.wheelRight)
        {
            allWheels[i++] = frontAxle.wheelLeft;
            allWheels[i++] = frontAxle.wheelRight;
        }
        if (rearAxle && rearAxle.wheelLeft && rearAxle.wheelRight)
        {
            allWheels[i++] = rearAxle.wheelLeft;
            allWheels[i++] = rearAxle.wheelRight;
        }
    }


    [HideInInspector]
    public Wheel[] otherWheels;

    public Axle frontAxle;
    public Axle rearAxle;
    public Axle[] otherAxles;

    /// <summary>
    /// The order is front left, front right, rear left, rear right, then each other axle's left and
    /// right; a missing wheel is skipped, so later wheels move down a slot.
    /// </summary>
    private void CheckWheels()
    {
        var wheels_list = new System.Collections.Generic.List<Wheel>();
        if (frontAxle != null)
        {
            if (frontAxle.wheelLeft != null)
                wheels_list.Add(frontAxle.wheelLeft);
            if (frontAxle.wheelRight != null)
                wheels_list.Add(frontAxle.wheelRight);
        }
        if (rearAxle != null)
        {
            if (rearAxle.wheelLeft != null)
                wheels_list.Add(rearAxle.wheelLeft);
            if (rearAxle.wheelRight != null)
                wheels_list.Add(rearAxle.wheelRight);
        }
        if (otherAxles != null)
        {
            foreach (Axle axle in otherAxles)
            {
                if (axle.wheelLeft != null)
                    wheels_list.Add(axle.wheelLeft);
                if (axle.wheelRight != null)
                    wheels_list.Add(axle.wheelRight);
            }
        }
        allWheels = new Wheel[wheels_list.Count];
        wheels_list.CopyTo(allWheels);
    }

    void Start()
    {
        CheckWheels();
    }

    /// <summary>
    /// Awake runs before Start, so it rebuilds allWheels itself before reading it.
    /// </summary>
    void Awake()
    {
        CheckWheels();
        if (frontAxle != null && frontAxle.wheelLeft != null && frontAxle.wheelRight != null)
        {
            // Front wheels sit at indices 0 and 1, so starting at 2 keeps only rear and other-axle
            // wheels; six wheels give four.
            otherWheels = new Wheel[allWheels.Length - 2];
            for (int i = 2; i < allWheels.Length; i++)
                otherWheels[i - 2] = allWheels[i];
        }
        else
            otherWheels = allWheels;
    }
}
